// Stand-in for the game's ShallowItemVM, a view model the generated screens bind: plain properties with change notification and the commands their buttons call.
using TaleWorlds.Core;
using TaleWorlds.Core.ViewModelCollection.Selector;
using TaleWorlds.Library;

namespace TaleWorlds.MountAndBlade.ViewModelCollection.Multiplayer.ClassLoadout
{
    public class ShallowItemVM : ViewModel
    {
        private bool _hasAnyAlternativeUsage;
        private bool _isSelected;
        private bool _isValid;
        private string _name;
        private string _typeAsString;

        /// <summary>
        /// Get-only in this stub and fixed when the object is built; the game's property also has a
        /// notifying setter.
        /// </summary>
        public SelectorVM<AlternativeUsageItemOptionVM> AlternativeUsageSelector { get; } = new SelectorVM<AlternativeUsageItemOptionVM>();

        public bool HasAnyAlternativeUsage
        {
            get => _hasAnyAlternativeUsage;
            set { if (value != _hasAnyAlternativeUsage) { _hasAnyAlternativeUsage = value; OnPropertyChangedWithValue(value, "HasAnyAlternativeUsage"); } }
        }

        public ImageIdentifierVM Icon { get; } = new ImageIdentifierVM();

        public bool IsSelected
        {
            get => _isSelected;
            set { if (value != _isSelected) { _isSelected = value; OnPropertyChangedWithValue(value, "IsSelected"); } }
        }

        public bool IsValid
        {
            get => _isValid;
            set { if (value != _isValid) { _isValid = value; OnPropertyChangedWithValue(value, "IsValid"); } }
        }

        public string Name
        {
            get => _name;
            set { if (value != _name) { _name = value; OnPropertyChangedWithValue(value, "Name"); } }
        }

        public MBBindingList<ShallowItemPropertyVM> PropertyList { get; } = new MBBindingList<ShallowItemPropertyVM>();

        public string TypeAsString
        {
            get => _typeAsString;
            set { if (value != _typeAsString) { _typeAsString = value; OnPropertyChangedWithValue(value, "TypeAsString"); } }
        }

        public void OnSelect()
        {
        }
    }
}
