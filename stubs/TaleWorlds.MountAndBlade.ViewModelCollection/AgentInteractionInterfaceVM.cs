// Stand-in for the game's AgentInteractionInterfaceVM, a view model the generated screens bind: plain properties with change notification.
using TaleWorlds.Library;

namespace TaleWorlds.MountAndBlade.ViewModelCollection
{
    public class AgentInteractionInterfaceVM : ViewModel
    {
        private bool _isActive;
        private bool _isFocusedOnExit;
        private string _primaryInteractionMessage;
        private string _secondaryInteractionMessage;
        private bool _showHealthBar;
        private int _targetHealth;

        public bool IsActive
        {
            get => _isActive;
            set { if (value != _isActive) { _isActive = value; OnPropertyChangedWithValue(value, "IsActive"); } }
        }

        public bool IsFocusedOnExit
        {
            get => _isFocusedOnExit;
            set { if (value != _isFocusedOnExit) { _isFocusedOnExit = value; OnPropertyChangedWithValue(value, "IsFocusedOnExit"); } }
        }

        public string PrimaryInteractionMessage
        {
            get => _primaryInteractionMessage;
            set { if (value != _primaryInteractionMessage) { _primaryInteractionMessage = value; OnPropertyChangedWithValue(value, "PrimaryInteractionMessage"); } }
        }

        public string SecondaryInteractionMessage
        {
            get => _secondaryInteractionMessage;
            set { if (value != _secondaryInteractionMessage) { _secondaryInteractionMessage = value; OnPropertyChangedWithValue(value, "SecondaryInteractionMessage"); } }
        }

        public bool ShowHealthBar
        {
            get => _showHealthBar;
            set { if (value != _showHealthBar) { _showHealthBar = value; OnPropertyChangedWithValue(value, "ShowHealthBar"); } }
        }

        public int TargetHealth
        {
            get => _targetHealth;
            set { if (value != _targetHealth) { _targetHealth = value; OnPropertyChangedWithValue(value, "TargetHealth"); } }
        }
    }
}
