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
        private int _playerBounty;
        private int _playerPrefferedArenaType;
        private string _playerScoreText;
        private string _remainingRoundTime;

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

        public MBBindingList<MPDuelKillNotificationItemVM> KillNotifications { get; } = new MBBindingList<MPDuelKillNotificationItemVM>();

        public MissionDuelMarkersVM Markers { get; } = new MissionDuelMarkersVM();

        public MBBindingList<DuelMatchVM> OngoingDuels { get; } = new MBBindingList<DuelMatchVM>();

        public int PlayerBounty
        {
            get => _playerBounty;
            set { if (value != _playerBounty) { _playerBounty = value; OnPropertyChangedWithValue(value, "PlayerBounty"); } }
        }

        public DuelMatchVM PlayerDuelMatch { get; } = new DuelMatchVM();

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
