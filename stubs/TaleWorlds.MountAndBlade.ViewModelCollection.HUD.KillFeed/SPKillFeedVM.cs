// Stand-in for the game's SPKillFeedVM, a view model the generated screens bind: plain properties with change notification.
using TaleWorlds.Library;
using TaleWorlds.MountAndBlade.ViewModelCollection.HUD.KillFeed.General;
using TaleWorlds.MountAndBlade.ViewModelCollection.HUD.KillFeed.Personal;

namespace TaleWorlds.MountAndBlade.ViewModelCollection.HUD.KillFeed
{
    public class SPKillFeedVM : ViewModel
    {
        private SPGeneralKillNotificationVM _generalCasualty;
        private SPPersonalKillNotificationVM _personalFeed;

        public SPKillFeedVM()
        {
            _generalCasualty = new SPGeneralKillNotificationVM();
            _personalFeed = new SPPersonalKillNotificationVM();
        }

        public SPGeneralKillNotificationVM GeneralCasualty
        {
            get => _generalCasualty;
            set { if (value != _generalCasualty) { _generalCasualty = value; OnPropertyChangedWithValue(value, "GeneralCasualty"); } }
        }

        public SPPersonalKillNotificationVM PersonalFeed
        {
            get => _personalFeed;
            set { if (value != _personalFeed) { _personalFeed = value; OnPropertyChangedWithValue(value, "PersonalFeed"); } }
        }
    }
}
