// Stand-in for the game's SPPersonalKillNotificationVM, a view model the generated screens bind: the child view models and lists they show.
using TaleWorlds.Library;

namespace TaleWorlds.MountAndBlade.ViewModelCollection.HUD.KillFeed.Personal
{
    public class SPPersonalKillNotificationVM : ViewModel
    {
        public MBBindingList<SPPersonalKillNotificationItemVM> NotificationList { get; } = new MBBindingList<SPPersonalKillNotificationItemVM>();
    }
}
