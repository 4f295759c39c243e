// Stand-in for the game's MissionMultiplayerSpectatorHUDVM, a view model the generated screens bind: plain properties with change notification.
using TaleWorlds.Library;
using TaleWorlds.MountAndBlade.ViewModelCollection.Multiplayer.ClassLoadout;

namespace TaleWorlds.MountAndBlade.ViewModelCollection.Multiplayer.HUDExtensions
{
    public class MissionMultiplayerSpectatorHUDVM : ViewModel
    {
        private bool _agentHasCompassElement;
        private bool _agentHasMount;
        private bool _agentHasRangedWeapon;
        private bool _agentHasShield;
        private bool _canTakeControlOfSpectatedAgent;
        private bool _isSpectatingAgent;
        private bool _showAgentHealth;
        private int _spectatedPlayerAmmoAmount;
        private float _spectatedPlayerCurrentHealth;
        private float _spectatedPlayerHealthLimit;
        private float _spectatedPlayerMountCurrentHealth;
        private float _spectatedPlayerMountHealthLimit;
        private string _spectatedPlayerName;
        private float _spectatedPlayerShieldCurrentHealth;
        private float _spectatedPlayerShieldHealthLimit;
        private string _takeControlText;

        public bool AgentHasCompassElement
        {
            get => _agentHasCompassElement;
            set { if (value != _agentHasCompassElement) { _agentHasCompassElement = value; OnPropertyChangedWithValue(value, "AgentHasCompassElement"); } }
        }

        public bool AgentHasMount
        {
            get => _agentHasMount;
            set { if (value != _agentHasMount) { _agentHasMount = value; OnPropertyChangedWithValue(value, "AgentHasMount"); } }
        }

        public bool AgentHasRangedWeapon
        {
            get => _agentHasRangedWeapon;
            set { if (value != _agentHasRangedWeapon) { _agentHasRangedWeapon = value; OnPropertyChangedWithValue(value, "AgentHasRangedWeapon"); } }
        }

        public bool AgentHasShield
        {
            get => _agentHasShield;
            set { if (value != _agentHasShield) { _agentHasShield = value; OnPropertyChangedWithValue(value, "AgentHasShield"); } }
        }

        public bool CanTakeControlOfSpectatedAgent
        {
            get => _canTakeControlOfSpectatedAgent;
            set { if (value != _canTakeControlOfSpectatedAgent) { _canTakeControlOfSpectatedAgent = value; OnPropertyChangedWithValue(value, "CanTakeControlOfSpectatedAgent"); } }
        }

        /// <summary>
        /// Get-only here; the game's property has a notifying setter.
        /// </summary>
        public MPTeammateCompassTargetVM CompassElement { get; } = new MPTeammateCompassTargetVM();

        public bool IsSpectatingAgent
        {
            get => _isSpectatingAgent;
            set { if (value != _isSpectatingAgent) { _isSpectatingAgent = value; OnPropertyChangedWithValue(value, "IsSpectatingAgent"); } }
        }

        public bool ShowAgentHealth
        {
            get => _showAgentHealth;
            set { if (value != _showAgentHealth) { _showAgentHealth = value; OnPropertyChangedWithValue(value, "ShowAgentHealth"); } }
        }

        public int SpectatedPlayerAmmoAmount
        {
            get => _spectatedPlayerAmmoAmount;
            set { if (value != _spectatedPlayerAmmoAmount) { _spectatedPlayerAmmoAmount = value; OnPropertyChangedWithValue(value, "SpectatedPlayerAmmoAmount"); } }
        }

        public float SpectatedPlayerCurrentHealth
        {
            get => _spectatedPlayerCurrentHealth;
            set { if (value != _spectatedPlayerCurrentHealth) { _spectatedPlayerCurrentHealth = value; OnPropertyChangedWithValue(value, "SpectatedPlayerCurrentHealth"); } }
        }

        public float SpectatedPlayerHealthLimit
        {
            get => _spectatedPlayerHealthLimit;
            set { if (value != _spectatedPlayerHealthLimit) { _spectatedPlayerHealthLimit = value; OnPropertyChangedWithValue(value, "SpectatedPlayerHealthLimit"); } }
        }

        public float SpectatedPlayerMountCurrentHealth
        {
            get => _spectatedPlayerMountCurrentHealth;
            set { if (value != _spectatedPlayerMountCurrentHealth) { _spectatedPlayerMountCurrentHealth = value; OnPropertyChangedWithValue(value, "SpectatedPlayerMountCurrentHealth"); } }
        }

        public float SpectatedPlayerMountHealthLimit
        {
            get => _spectatedPlayerMountHealthLimit;
            set { if (value != _spectatedPlayerMountHealthLimit) { _spectatedPlayerMountHealthLimit = value; OnPropertyChangedWithValue(value, "SpectatedPlayerMountHealthLimit"); } }
        }

        public string SpectatedPlayerName
        {
            get => _spectatedPlayerName;
            set { if (value != _spectatedPlayerName) { _spectatedPlayerName = value; OnPropertyChangedWithValue(value, "SpectatedPlayerName"); } }
        }

        public float SpectatedPlayerShieldCurrentHealth
        {
            get => _spectatedPlayerShieldCurrentHealth;
            set { if (value != _spectatedPlayerShieldCurrentHealth) { _spectatedPlayerShieldCurrentHealth = value; OnPropertyChangedWithValue(value, "SpectatedPlayerShieldCurrentHealth"); } }
        }

        public float SpectatedPlayerShieldHealthLimit
        {
            get => _spectatedPlayerShieldHealthLimit;
            set { if (value != _spectatedPlayerShieldHealthLimit) { _spectatedPlayerShieldHealthLimit = value; OnPropertyChangedWithValue(value, "SpectatedPlayerShieldHealthLimit"); } }
        }

        public string TakeControlText
        {
            get => _takeControlText;
            set { if (value != _takeControlText) { _takeControlText = value; OnPropertyChangedWithValue(value, "TakeControlText"); } }
        }
    }
}
