// Stand-in for the game's SPPersonalKillNotificationVM, a view model the generated screens bind: plain properties with change notification.
using TaleWorlds.Library;

namespace TaleWorlds.MountAndBlade.ViewModelCollection.HUD.KillFeed.Personal
{
    public class SPPersonalKillNotificationVM : ViewModel
    {
        public MBBindingList<SPPersonalKillNotificationItemVM> NotificationList { get; } = new MBBindingList<SPPersonalKillNotificationItemVM>();
    }
}
