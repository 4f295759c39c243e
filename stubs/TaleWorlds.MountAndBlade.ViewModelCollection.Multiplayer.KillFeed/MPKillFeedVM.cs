// Stand-in for the game's MPKillFeedVM, a view model the generated screens bind: the child view models and lists they show.
using TaleWorlds.Library;
using TaleWorlds.MountAndBlade.ViewModelCollection.Multiplayer.KillFeed.General;
using TaleWorlds.MountAndBlade.ViewModelCollection.Multiplayer.KillFeed.Personal;

namespace TaleWorlds.MountAndBlade.ViewModelCollection.Multiplayer.KillFeed
{
    public class MPKillFeedVM : ViewModel
    {
        public MPGeneralKillNotificationVM GeneralCasualty { get; } = new MPGeneralKillNotificationVM();

        public MPPersonalKillNotificationVM PersonalCasualty { get; } = new MPPersonalKillNotificationVM();
    }
}
