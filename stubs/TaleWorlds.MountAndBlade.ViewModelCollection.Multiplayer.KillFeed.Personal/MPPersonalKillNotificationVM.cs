// Stand-in for the game's MPPersonalKillNotificationVM, a view model the generated screens bind: plain properties with change notification.
using TaleWorlds.Library;

namespace TaleWorlds.MountAndBlade.ViewModelCollection.Multiplayer.KillFeed.Personal
{
    public class MPPersonalKillNotificationVM : ViewModel
    {
        private MBBindingList<MPPersonalKillNotificationItemVM> _notificationList;

        public MPPersonalKillNotificationVM()
        {
            _notificationList = new MBBindingList<MPPersonalKillNotificationItemVM>();
        }

        public MBBindingList<MPPersonalKillNotificationItemVM> NotificationList
        {
            get => _notificationList;
            set { if (value != _notificationList) { _notificationList = value; OnPropertyChangedWithValue(value, "NotificationList"); } }
        }
    }
}
