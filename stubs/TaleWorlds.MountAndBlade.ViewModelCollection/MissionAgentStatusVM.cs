// Stand-in for the game's MissionAgentStatusVM, a view model the generated screens bind: plain properties with change notification.
using TaleWorlds.Core;
using TaleWorlds.Library;
using TaleWorlds.MountAndBlade.ViewModelCollection.HUD.DamageFeed;

namespace TaleWorlds.MountAndBlade.ViewModelCollection
{
    public class MissionAgentStatusVM : ViewModel
    {
        private int _agentHealth;
        private int _agentHealthMax;
        private int _ammoCount;
        private float _cameraToggleProgress;
        private string _cameraToggleText;
        private int _couchLanceState;
        private int _goldAmount;
        private int _horseHealth;
        private int _horseHealthMax;
        private bool _isAgentStatusAvailable;
        private bool _isAmmoCountAlertEnabled;
        private bool _isCombatUIActive;
        private bool _isGoldActive;
        private bool _isInteractionAvailable;
        private bool _isTroopsActive;
        private int _shieldHealth;
        private int _shieldHealthMax;
        private bool _showAgentHealthBar;
        private bool _showAmmoCount;
        private bool _showMountHealthBar;
        private bool _showShieldHealthBar;
        private int _spearBraceState;
        private int _troopCount;
        private bool _troopsAmmoAvailable;
        private float _troopsAmmoPercentage;

        public int AgentHealth
        {
            get => _agentHealth;
            set { if (value != _agentHealth) { _agentHealth = value; OnPropertyChangedWithValue(value, "AgentHealth"); } }
        }

        public int AgentHealthMax
        {
            get => _agentHealthMax;
            set { if (value != _agentHealthMax) { _agentHealthMax = value; OnPropertyChangedWithValue(value, "AgentHealthMax"); } }
        }

        public int AmmoCount
        {
            get => _ammoCount;
            set { if (value != _ammoCount) { _ammoCount = value; OnPropertyChangedWithValue(value, "AmmoCount"); } }
        }

        public float CameraToggleProgress
        {
            get => _cameraToggleProgress;
            set { if (value != _cameraToggleProgress) { _cameraToggleProgress = value; OnPropertyChangedWithValue(value, "CameraToggleProgress"); } }
        }

        public string CameraToggleText
        {
            get => _cameraToggleText;
            set { if (value != _cameraToggleText) { _cameraToggleText = value; OnPropertyChangedWithValue(value, "CameraToggleText"); } }
        }

        public int CouchLanceState
        {
            get => _couchLanceState;
            set { if (value != _couchLanceState) { _couchLanceState = value; OnPropertyChangedWithValue(value, "CouchLanceState"); } }
        }

        public int GoldAmount
        {
            get => _goldAmount;
            set { if (value != _goldAmount) { _goldAmount = value; OnPropertyChangedWithValue(value, "GoldAmount"); } }
        }

        public int HorseHealth
        {
            get => _horseHealth;
            set { if (value != _horseHealth) { _horseHealth = value; OnPropertyChangedWithValue(value, "HorseHealth"); } }
        }

        public int HorseHealthMax
        {
            get => _horseHealthMax;
            set { if (value != _horseHealthMax) { _horseHealthMax = value; OnPropertyChangedWithValue(value, "HorseHealthMax"); } }
        }

        public AgentInteractionInterfaceVM InteractionInterface { get; } = new AgentInteractionInterfaceVM();

        public bool IsAgentStatusAvailable
        {
            get => _isAgentStatusAvailable;
            set { if (value != _isAgentStatusAvailable) { _isAgentStatusAvailable = value; OnPropertyChangedWithValue(value, "IsAgentStatusAvailable"); } }
        }

        public bool IsAmmoCountAlertEnabled
        {
            get => _isAmmoCountAlertEnabled;
            set { if (value != _isAmmoCountAlertEnabled) { _isAmmoCountAlertEnabled = value; OnPropertyChangedWithValue(value, "IsAmmoCountAlertEnabled"); } }
        }

        public bool IsCombatUIActive
        {
            get => _isCombatUIActive;
            set { if (value != _isCombatUIActive) { _isCombatUIActive = value; OnPropertyChangedWithValue(value, "IsCombatUIActive"); } }
        }

        public bool IsGoldActive
        {
            get => _isGoldActive;
            set { if (value != _isGoldActive) { _isGoldActive = value; OnPropertyChangedWithValue(value, "IsGoldActive"); } }
        }

        public bool IsInteractionAvailable
        {
            get => _isInteractionAvailable;
            set { if (value != _isInteractionAvailable) { _isInteractionAvailable = value; OnPropertyChangedWithValue(value, "IsInteractionAvailable"); } }
        }

        public bool IsTroopsActive
        {
            get => _isTroopsActive;
            set { if (value != _isTroopsActive) { _isTroopsActive = value; OnPropertyChangedWithValue(value, "IsTroopsActive"); } }
        }

        public ImageIdentifierVM OffhandWeapon { get; } = new ImageIdentifierVM();

        public ImageIdentifierVM PrimaryWeapon { get; } = new ImageIdentifierVM();

        public int ShieldHealth
        {
            get => _shieldHealth;
            set { if (value != _shieldHealth) { _shieldHealth = value; OnPropertyChangedWithValue(value, "ShieldHealth"); } }
        }

        public int ShieldHealthMax
        {
            get => _shieldHealthMax;
            set { if (value != _shieldHealthMax) { _shieldHealthMax = value; OnPropertyChangedWithValue(value, "ShieldHealthMax"); } }
        }

        public bool ShowAgentHealthBar
        {
            get => _showAgentHealthBar;
            set { if (value != _showAgentHealthBar) { _showAgentHealthBar = value; OnPropertyChangedWithValue(value, "ShowAgentHealthBar"); } }
        }

        public bool ShowAmmoCount
        {
            get => _showAmmoCount;
            set { if (value != _showAmmoCount) { _showAmmoCount = value; OnPropertyChangedWithValue(value, "ShowAmmoCount"); } }
        }

        public bool ShowMountHealthBar
        {
            get => _showMountHealthBar;
            set { if (value != _showMountHealthBar) { _showMountHealthBar = value; OnPropertyChangedWithValue(value, "ShowMountHealthBar"); } }
        }

        public bool ShowShieldHealthBar
        {
            get => _showShieldHealthBar;
            set { if (value != _showShieldHealthBar) { _showShieldHealthBar = value; OnPropertyChangedWithValue(value, "ShowShieldHealthBar"); } }
        }

        public int SpearBraceState
        {
            get => _spearBraceState;
            set { if (value != _spearBraceState) { _spearBraceState = value; OnPropertyChangedWithValue(value, "SpearBraceState"); } }
        }

        public MissionAgentTakenDamageVM TakenDamageController { get; } = new MissionAgentTakenDamageVM();

        public MissionAgentDamageFeedVM TakenDamageFeed { get; } = new MissionAgentDamageFeedVM();

        public int TroopCount
        {
            get => _troopCount;
            set { if (value != _troopCount) { _troopCount = value; OnPropertyChangedWithValue(value, "TroopCount"); } }
        }

        public bool TroopsAmmoAvailable
        {
            get => _troopsAmmoAvailable;
            set { if (value != _troopsAmmoAvailable) { _troopsAmmoAvailable = value; OnPropertyChangedWithValue(value, "TroopsAmmoAvailable"); } }
        }

        public float TroopsAmmoPercentage
        {
            get => _troopsAmmoPercentage;
            set { if (value != _troopsAmmoPercentage) { _troopsAmmoPercentage = value; OnPropertyChangedWithValue(value, "TroopsAmmoPercentage"); } }
        }
    }
}
