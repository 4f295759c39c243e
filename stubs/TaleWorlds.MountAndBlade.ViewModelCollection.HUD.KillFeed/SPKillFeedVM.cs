// Stand-in for the game's SPKillFeedVM, a view model the generated screens bind: plain properties with change notification.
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
