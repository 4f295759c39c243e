// Stand-in for the game's SPGeneralKillNotificationVM, a view model the generated screens bind: plain properties with change notification.
using TaleWorlds.Library;

namespace TaleWorlds.MountAndBlade.ViewModelCollection.HUD.KillFeed.General
{
    public class SPGeneralKillNotificationVM : ViewModel
    {
        private MBBindingList<SPGeneralKillNotificationItemVM> _notificationList;

        public SPGeneralKillNotificationVM()
        {
            _notificationList = new MBBindingList<SPGeneralKillNotificationItemVM>();
        }

        public MBBindingList<SPGeneralKillNotificationItemVM> NotificationList
        {
            get => _notificationList;
            set { if (value != _notificationList) { _notificationList = value; OnPropertyChangedWithValue(value, "NotificationList"); } }
        }
    }
}
