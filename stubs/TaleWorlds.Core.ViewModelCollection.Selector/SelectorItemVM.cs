// Stand-in for the game's SelectorItemVM, a view model the generated screens bind: plain properties with change notification.
using TaleWorlds.Library;

namespace TaleWorlds.Core.ViewModelCollection.Selector
{
    public class SelectorItemVM : ViewModel
    {
        private string _stringItem;

        public string StringItem
        {
            get => _stringItem;
            set { if (value != _stringItem) { _stringItem = value; OnPropertyChangedWithValue(value, "StringItem"); } }
        }
    }
}
