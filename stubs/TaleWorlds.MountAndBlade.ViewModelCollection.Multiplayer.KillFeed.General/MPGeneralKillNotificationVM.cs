// Stand-in for the game's MPGeneralKillNotificationVM, a view model the generated screens bind: plain properties with change notification.
using TaleWorlds.Library;

namespace TaleWorlds.MountAndBlade.ViewModelCollection.Multiplayer.KillFeed.General
{
    public class MPGeneralKillNotificationVM : ViewModel
    {
        public MBBindingList<MPGeneralKillNotificationItemVM> NotificationList { get; } = new MBBindingList<MPGeneralKillNotificationItemVM>();
    }
}
