// Stand-in for the game's selector view model: a list of items with one selected, stepped by the screen's arrows.
using TaleWorlds.Library;

namespace TaleWorlds.Core.ViewModelCollection.Selector
{
    public class SelectorVM<T> : ViewModel where T : SelectorItemVM
    {
        private bool _hasSingleItem;
        private int _selectedIndex = -1;
        private T _selectedItem;

        public bool HasSingleItem
        {
            get => _hasSingleItem;
            set { if (value != _hasSingleItem) { _hasSingleItem = value; OnPropertyChangedWithValue(value, "HasSingleItem"); } }
        }

        public MBBindingList<T> ItemList { get; } = new MBBindingList<T>();

        /// <summary>
        /// Setting the index selects the item at it (none when out of range).
        /// </summary>
        public int SelectedIndex
        {
            get => _selectedIndex;
            set
            {
                if (value != _selectedIndex)
                {
                    _selectedIndex = value;
                    OnPropertyChangedWithValue(value, "SelectedIndex");
                    SelectedItem = value >= 0 && value < ItemList.Count ? ItemList[value] : null;
                }
            }
        }

        public T SelectedItem
        {
            get => _selectedItem;
            set { if (value != _selectedItem) { _selectedItem = value; OnPropertyChangedWithValue(value, "SelectedItem"); } }
        }

        public void ExecuteSelectNextItem()
        {
            if (ItemList.Count > 0)
            {
                SelectedIndex = (SelectedIndex + 1) % ItemList.Count;
            }
        }

        public void ExecuteSelectPreviousItem()
        {
            if (ItemList.Count > 0)
            {
                SelectedIndex = (SelectedIndex - 1 + ItemList.Count) % ItemList.Count;
            }
        }
    }
}
