// Stand-in for the game's SPPersonalKillNotificationVM, a view model the generated screens bind: plain properties with change notification.
using TaleWorlds.Library;

namespace TaleWorlds.MountAndBlade.ViewModelCollection.HUD.KillFeed.Personal
{
    public class SPPersonalKillNotificationVM : ViewModel
    {
        private MBBindingList<SPPersonalKillNotificationItemVM> _notificationList;

        public SPPersonalKillNotificationVM()
        {
            _notificationList = new MBBindingList<SPPersonalKillNotificationItemVM>();
        }

        public MBBindingList<SPPersonalKillNotificationItemVM> NotificationList
        {
            get => _notificationList;
            set { if (value != _notificationList) { _notificationList = value; OnPropertyChangedWithValue(value, "NotificationList"); } }
        }
    }
}
