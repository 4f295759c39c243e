// Stand-in for the game's ShallowItemVM, a view model the generated screens bind: plain properties with change notification and the commands their buttons call.
using System;
using TaleWorlds.Core;
using TaleWorlds.Core.ViewModelCollection.Selector;
using TaleWorlds.Library;

namespace TaleWorlds.MountAndBlade.ViewModelCollection.Multiplayer.ClassLoadout
{
    public class ShallowItemVM : ViewModel
    {
        private SelectorVM<AlternativeUsageItemOptionVM> _alternativeUsageSelector;
        private bool _hasAnyAlternativeUsage;
        private ImageIdentifierVM _icon;
        private bool _isSelected;
        private bool _isValid;
        private string _name;
        private MBBindingList<ShallowItemPropertyVM> _propertyList;
        private string _typeAsString;
        private readonly Action<ShallowItemVM> _onSelect;

        public ShallowItemVM(Action<ShallowItemVM> onSelect = null)
        {
            _alternativeUsageSelector = new SelectorVM<AlternativeUsageItemOptionVM>();
            _icon = new ImageIdentifierVM();
            _propertyList = new MBBindingList<ShallowItemPropertyVM>();
            _onSelect = onSelect;
        }

        public SelectorVM<AlternativeUsageItemOptionVM> AlternativeUsageSelector
        {
            get => _alternativeUsageSelector;
            set { if (value != _alternativeUsageSelector) { _alternativeUsageSelector = value; OnPropertyChangedWithValue(value, "AlternativeUsageSelector"); } }
        }

        public bool HasAnyAlternativeUsage
        {
            get => _hasAnyAlternativeUsage;
            set { if (value != _hasAnyAlternativeUsage) { _hasAnyAlternativeUsage = value; OnPropertyChangedWithValue(value, "HasAnyAlternativeUsage"); } }
        }

        public ImageIdentifierVM Icon
        {
            get => _icon;
            set { if (value != _icon) { _icon = value; OnPropertyChangedWithValue(value, "Icon"); } }
        }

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

        public MBBindingList<ShallowItemPropertyVM> PropertyList
        {
            get => _propertyList;
            set { if (value != _propertyList) { _propertyList = value; OnPropertyChangedWithValue(value, "PropertyList"); } }
        }

        public string TypeAsString
        {
            get => _typeAsString;
            set { if (value != _typeAsString) { _typeAsString = value; OnPropertyChangedWithValue(value, "TypeAsString"); } }
        }

        public void OnSelect()
        {
            _onSelect?.Invoke(this);
        }
    }
}
