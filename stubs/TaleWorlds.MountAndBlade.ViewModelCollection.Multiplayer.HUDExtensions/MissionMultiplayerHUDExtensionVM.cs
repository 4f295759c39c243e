// Stand-in for the game's MissionMultiplayerHUDExtensionVM, a view model the generated screens bind: plain properties with change notification.
using TaleWorlds.Core;
using TaleWorlds.Library;

namespace TaleWorlds.MountAndBlade.ViewModelCollection.Multiplayer.HUDExtensions
{
    public class MissionMultiplayerHUDExtensionVM : ViewModel
    {
        private int _allyTeamScore;
        private int _enemyTeamScore;
        private int _generalWarningCountdown;
        private bool _isGeneralWarningCountdownActive;
        private bool _isInWarmup;
        private bool _isOrderActive;
        private bool _isRoundCountdownAvailable;
        private bool _isRoundCountdownSuspended;
        private string _remainingRoundTime;
        private bool _showCommanderInfo;
        private bool _showHud;
        private bool _showPowerLevels;
        private bool _showTeamScores;
        private string _warmupInfoText;
        private bool _warnRemainingTime;

        /// <summary>
        /// This and the other list and child properties are get-only in this stub; the game gives
        /// each a notifying setter.
        /// </summary>
        public MBBindingList<MPVoicePlayerVM> ActiveVoicePlayers { get; } = new MBBindingList<MPVoicePlayerVM>();

        public ImageIdentifierVM AllyBanner { get; } = new ImageIdentifierVM();

        public int AllyTeamScore
        {
            get => _allyTeamScore;
            set { if (value != _allyTeamScore) { _allyTeamScore = value; OnPropertyChangedWithValue(value, "AllyTeamScore"); } }
        }

        public CommanderInfoVM CommanderInfo { get; } = new CommanderInfoVM();

        public MBBindingList<MPPlayerVM> Enemies { get; } = new MBBindingList<MPPlayerVM>();

        public ImageIdentifierVM EnemyBanner { get; } = new ImageIdentifierVM();

        public int EnemyTeamScore
        {
            get => _enemyTeamScore;
            set { if (value != _enemyTeamScore) { _enemyTeamScore = value; OnPropertyChangedWithValue(value, "EnemyTeamScore"); } }
        }

        public int GeneralWarningCountdown
        {
            get => _generalWarningCountdown;
            set { if (value != _generalWarningCountdown) { _generalWarningCountdown = value; OnPropertyChangedWithValue(value, "GeneralWarningCountdown"); } }
        }

        public bool IsGeneralWarningCountdownActive
        {
            get => _isGeneralWarningCountdownActive;
            set { if (value != _isGeneralWarningCountdownActive) { _isGeneralWarningCountdownActive = value; OnPropertyChangedWithValue(value, "IsGeneralWarningCountdownActive"); } }
        }

        public bool IsInWarmup
        {
            get => _isInWarmup;
            set { if (value != _isInWarmup) { _isInWarmup = value; OnPropertyChangedWithValue(value, "IsInWarmup"); } }
        }

        public bool IsOrderActive
        {
            get => _isOrderActive;
            set { if (value != _isOrderActive) { _isOrderActive = value; OnPropertyChangedWithValue(value, "IsOrderActive"); } }
        }

        public bool IsRoundCountdownAvailable
        {
            get => _isRoundCountdownAvailable;
            set { if (value != _isRoundCountdownAvailable) { _isRoundCountdownAvailable = value; OnPropertyChangedWithValue(value, "IsRoundCountdownAvailable"); } }
        }

        public bool IsRoundCountdownSuspended
        {
            get => _isRoundCountdownSuspended;
            set { if (value != _isRoundCountdownSuspended) { _isRoundCountdownSuspended = value; OnPropertyChangedWithValue(value, "IsRoundCountdownSuspended"); } }
        }

        public string RemainingRoundTime
        {
            get => _remainingRoundTime;
            set { if (value != _remainingRoundTime) { _remainingRoundTime = value; OnPropertyChangedWithValue(value, "RemainingRoundTime"); } }
        }

        public bool ShowCommanderInfo
        {
            get => _showCommanderInfo;
            set { if (value != _showCommanderInfo) { _showCommanderInfo = value; OnPropertyChangedWithValue(value, "ShowCommanderInfo"); } }
        }

        public bool ShowHud
        {
            get => _showHud;
            set { if (value != _showHud) { _showHud = value; OnPropertyChangedWithValue(value, "ShowHud"); } }
        }

        public bool ShowPowerLevels
        {
            get => _showPowerLevels;
            set { if (value != _showPowerLevels) { _showPowerLevels = value; OnPropertyChangedWithValue(value, "ShowPowerLevels"); } }
        }

        public bool ShowTeamScores
        {
            get => _showTeamScores;
            set { if (value != _showTeamScores) { _showTeamScores = value; OnPropertyChangedWithValue(value, "ShowTeamScores"); } }
        }

        public MissionMultiplayerSpectatorHUDVM SpectatorControls { get; } = new MissionMultiplayerSpectatorHUDVM();

        public MBBindingList<MPPlayerVM> Teammates { get; } = new MBBindingList<MPPlayerVM>();

        public string WarmupInfoText
        {
            get => _warmupInfoText;
            set { if (value != _warmupInfoText) { _warmupInfoText = value; OnPropertyChangedWithValue(value, "WarmupInfoText"); } }
        }

        public bool WarnRemainingTime
        {
            get => _warnRemainingTime;
            set { if (value != _warnRemainingTime) { _warnRemainingTime = value; OnPropertyChangedWithValue(value, "WarnRemainingTime"); } }
        }
    }
}
