// Stand-in for the game's MultiplayerDuelVM, a view model the generated screens bind: plain properties with change notification.
using TaleWorlds.Library;
using TaleWorlds.MountAndBlade.ViewModelCollection.Multiplayer.HUDExtensions;
using TaleWorlds.MountAndBlade.ViewModelCollection.Multiplayer.KillFeed;

namespace TaleWorlds.MountAndBlade.ViewModelCollection.Multiplayer
{
    public class MultiplayerDuelVM : ViewModel
    {
        private bool _areOngoingDuelsActive;
        private bool _isEnabled;
        private MBBindingList<MPDuelKillNotificationItemVM> _killNotifications;
        private MissionDuelMarkersVM _markers;
        private MBBindingList<DuelMatchVM> _ongoingDuels;
        private int _playerBounty;
        private DuelMatchVM _playerDuelMatch;
        private int _playerPrefferedArenaType;
        private string _playerScoreText;
        private string _remainingRoundTime;

        public MultiplayerDuelVM()
        {
            _killNotifications = new MBBindingList<MPDuelKillNotificationItemVM>();
            _markers = new MissionDuelMarkersVM();
            _ongoingDuels = new MBBindingList<DuelMatchVM>();
            _playerDuelMatch = new DuelMatchVM();
        }

        public bool AreOngoingDuelsActive
        {
            get => _areOngoingDuelsActive;
            set { if (value != _areOngoingDuelsActive) { _areOngoingDuelsActive = value; OnPropertyChangedWithValue(value, "AreOngoingDuelsActive"); } }
        }

        public bool IsEnabled
        {
            get => _isEnabled;
            set { if (value != _isEnabled) { _isEnabled = value; OnPropertyChangedWithValue(value, "IsEnabled"); } }
        }

        public MBBindingList<MPDuelKillNotificationItemVM> KillNotifications
        {
            get => _killNotifications;
            set { if (value != _killNotifications) { _killNotifications = value; OnPropertyChangedWithValue(value, "KillNotifications"); } }
        }

        public MissionDuelMarkersVM Markers
        {
            get => _markers;
            set { if (value != _markers) { _markers = value; OnPropertyChangedWithValue(value, "Markers"); } }
        }

        public MBBindingList<DuelMatchVM> OngoingDuels
        {
            get => _ongoingDuels;
            set { if (value != _ongoingDuels) { _ongoingDuels = value; OnPropertyChangedWithValue(value, "OngoingDuels"); } }
        }

        public int PlayerBounty
        {
            get => _playerBounty;
            set { if (value != _playerBounty) { _playerBounty = value; OnPropertyChangedWithValue(value, "PlayerBounty"); } }
        }

        public DuelMatchVM PlayerDuelMatch
        {
            get => _playerDuelMatch;
            set { if (value != _playerDuelMatch) { _playerDuelMatch = value; OnPropertyChangedWithValue(value, "PlayerDuelMatch"); } }
        }

        public int PlayerPrefferedArenaType
        {
            get => _playerPrefferedArenaType;
            set { if (value != _playerPrefferedArenaType) { _playerPrefferedArenaType = value; OnPropertyChangedWithValue(value, "PlayerPrefferedArenaType"); } }
        }

        public string PlayerScoreText
        {
            get => _playerScoreText;
            set { if (value != _playerScoreText) { _playerScoreText = value; OnPropertyChangedWithValue(value, "PlayerScoreText"); } }
        }

        public string RemainingRoundTime
        {
            get => _remainingRoundTime;
            set { if (value != _remainingRoundTime) { _remainingRoundTime = value; OnPropertyChangedWithValue(value, "RemainingRoundTime"); } }
        }
    }
}
