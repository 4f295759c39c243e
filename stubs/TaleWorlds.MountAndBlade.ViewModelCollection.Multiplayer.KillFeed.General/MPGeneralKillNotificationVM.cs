// Stand-in for the game's MPGeneralKillNotificationVM, a view model the generated screens bind: plain properties with change notification.
using TaleWorlds.Library;

namespace TaleWorlds.MountAndBlade.ViewModelCollection.Multiplayer.KillFeed.General
{
    public class MPGeneralKillNotificationVM : ViewModel
    {
        private MBBindingList<MPGeneralKillNotificationItemVM> _notificationList;

        public MPGeneralKillNotificationVM()
        {
            _notificationList = new MBBindingList<MPGeneralKillNotificationItemVM>();
        }

        public MBBindingList<MPGeneralKillNotificationItemVM> NotificationList
        {
            get => _notificationList;
            set { if (value != _notificationList) { _notificationList = value; OnPropertyChangedWithValue(value, "NotificationList"); } }
        }
    }
}
