// Stand-in for the game's ControllerEquippedItemVM, a view model the generated screens bind: plain properties with change notification.
using TaleWorlds.Library;
using TaleWorlds.MountAndBlade.ViewModelCollection.Input;

namespace TaleWorlds.MountAndBlade.ViewModelCollection.HUD
{
    public class ControllerEquippedItemVM : ViewModel
    {
        private float _dropProgress;
        private bool _isSelected;
        private bool _isWielded;
        private string _typeAsString;

        public float DropProgress
        {
            get => _dropProgress;
            set { if (value != _dropProgress) { _dropProgress = value; OnPropertyChangedWithValue(value, "DropProgress"); } }
        }

        public bool IsSelected
        {
            get => _isSelected;
            set { if (value != _isSelected) { _isSelected = value; OnPropertyChangedWithValue(value, "IsSelected"); } }
        }

        public bool IsWielded
        {
            get => _isWielded;
            set { if (value != _isWielded) { _isWielded = value; OnPropertyChangedWithValue(value, "IsWielded"); } }
        }

        public InputKeyItemVM ShortcutKey { get; } = new InputKeyItemVM();

        public string TypeAsString
        {
            get => _typeAsString;
            set { if (value != _typeAsString) { _typeAsString = value; OnPropertyChangedWithValue(value, "TypeAsString"); } }
        }
    }
}
