// Stand-in for the game's MPPersonalKillNotificationVM, a view model the generated screens bind: plain properties with change notification.
using TaleWorlds.Library;

namespace TaleWorlds.MountAndBlade.ViewModelCollection.Multiplayer.KillFeed.Personal
{
    public class MPPersonalKillNotificationVM : ViewModel
    {
        public MBBindingList<MPPersonalKillNotificationItemVM> NotificationList { get; } = new MBBindingList<MPPersonalKillNotificationItemVM>();
    }
}
