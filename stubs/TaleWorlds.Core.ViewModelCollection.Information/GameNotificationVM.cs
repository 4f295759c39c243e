// Stand-in for the game's GameNotificationVM, a view model the generated screens bind: plain properties with change notification.
using TaleWorlds.Library;

namespace TaleWorlds.Core.ViewModelCollection.Information
{
    public class GameNotificationVM : ViewModel
    {
        private bool _gotNotification;
        private int _notificationId;
        private float _totalTime;

        public GameNotificationItemVM CurrentNotification { get; } = new GameNotificationItemVM();

        public bool GotNotification
        {
            get => _gotNotification;
            set { if (value != _gotNotification) { _gotNotification = value; OnPropertyChangedWithValue(value, "GotNotification"); } }
        }

        public int NotificationId
        {
            get => _notificationId;
            set { if (value != _notificationId) { _notificationId = value; OnPropertyChangedWithValue(value, "NotificationId"); } }
        }

        public float TotalTime
        {
            get => _totalTime;
            set { if (value != _totalTime) { _totalTime = value; OnPropertyChangedWithValue(value, "TotalTime"); } }
        }
    }
}
