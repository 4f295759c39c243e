// Stand-in for the game's CheerBarkNodeItemVM, a view model the generated screens bind: plain properties with change notification.
using TaleWorlds.Library;
using TaleWorlds.MountAndBlade.ViewModelCollection.Input;

namespace TaleWorlds.MountAndBlade.ViewModelCollection.HUD
{
    public class CheerBarkNodeItemVM : ViewModel
    {
        private string _cheerNameText;
        private bool _hasSubNodes;
        private bool _isSelected;
        private string _selectedCheerText;

        public string CheerNameText
        {
            get => _cheerNameText;
            set { if (value != _cheerNameText) { _cheerNameText = value; OnPropertyChangedWithValue(value, "CheerNameText"); } }
        }

        public bool HasSubNodes
        {
            get => _hasSubNodes;
            set { if (value != _hasSubNodes) { _hasSubNodes = value; OnPropertyChangedWithValue(value, "HasSubNodes"); } }
        }

        public bool IsSelected
        {
            get => _isSelected;
            set { if (value != _isSelected) { _isSelected = value; OnPropertyChangedWithValue(value, "IsSelected"); } }
        }

        public string SelectedCheerText
        {
            get => _selectedCheerText;
            set { if (value != _selectedCheerText) { _selectedCheerText = value; OnPropertyChangedWithValue(value, "SelectedCheerText"); } }
        }

        public InputKeyItemVM ShortcutKey { get; } = new InputKeyItemVM();

        public MBBindingList<CheerBarkNodeItemVM> SubNodes { get; } = new MBBindingList<CheerBarkNodeItemVM>();
    }
}
