// Stand-in for the game's SPKillFeedVM, a view model the generated screens bind: the child view models and lists they show.
using TaleWorlds.Library;
using TaleWorlds.MountAndBlade.ViewModelCollection.HUD.KillFeed.General;
using TaleWorlds.MountAndBlade.ViewModelCollection.HUD.KillFeed.Personal;

namespace TaleWorlds.MountAndBlade.ViewModelCollection.HUD.KillFeed
{
    public class SPKillFeedVM : ViewModel
    {
        public SPGeneralKillNotificationVM GeneralCasualty { get; } = new SPGeneralKillNotificationVM();

        public SPPersonalKillNotificationVM PersonalFeed { get; } = new SPPersonalKillNotificationVM();
    }
}
