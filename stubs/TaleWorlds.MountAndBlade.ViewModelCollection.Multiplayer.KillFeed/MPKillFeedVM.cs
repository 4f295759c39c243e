// Stand-in for the game's MPKillFeedVM, a view model the generated screens bind: plain properties with change notification.
using TaleWorlds.Library;
using TaleWorlds.MountAndBlade.ViewModelCollection.Multiplayer.KillFeed.General;
using TaleWorlds.MountAndBlade.ViewModelCollection.Multiplayer.KillFeed.Personal;

namespace TaleWorlds.MountAndBlade.ViewModelCollection.Multiplayer.KillFeed
{
    public class MPKillFeedVM : ViewModel
    {
        private MPGeneralKillNotificationVM _generalCasualty;
        private MPPersonalKillNotificationVM _personalCasualty;

        public MPKillFeedVM()
        {
            _generalCasualty = new MPGeneralKillNotificationVM();
            _personalCasualty = new MPPersonalKillNotificationVM();
        }

        public MPGeneralKillNotificationVM GeneralCasualty
        {
            get => _generalCasualty;
            set { if (value != _generalCasualty) { _generalCasualty = value; OnPropertyChangedWithValue(value, "GeneralCasualty"); } }
        }

        public MPPersonalKillNotificationVM PersonalCasualty
        {
            get => _personalCasualty;
            set { if (value != _personalCasualty) { _personalCasualty = value; OnPropertyChangedWithValue(value, "PersonalCasualty"); } }
        }
    }
}
