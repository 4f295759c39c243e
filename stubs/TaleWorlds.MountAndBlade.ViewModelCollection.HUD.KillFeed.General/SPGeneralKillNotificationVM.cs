// Stand-in for the game's SPGeneralKillNotificationVM, a view model the generated screens bind: the child view models and lists they show.
using TaleWorlds.Library;

namespace TaleWorlds.MountAndBlade.ViewModelCollection.HUD.KillFeed.General
{
    public class SPGeneralKillNotificationVM : ViewModel
    {
        public MBBindingList<SPGeneralKillNotificationItemVM> NotificationList { get; } = new MBBindingList<SPGeneralKillNotificationItemVM>();
    }
}
