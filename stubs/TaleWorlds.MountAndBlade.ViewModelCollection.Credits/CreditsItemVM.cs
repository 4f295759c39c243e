// Stand-in for the game's CreditsItemVM, a view model the generated screens bind: plain properties with change notification.
using TaleWorlds.Library;

namespace TaleWorlds.MountAndBlade.ViewModelCollection.Credits
{
    public class CreditsItemVM : ViewModel
    {
        private MBBindingList<CreditsItemVM> _items;
        private string _text;
        private string _type;

        public CreditsItemVM()
        {
            _items = new MBBindingList<CreditsItemVM>();
        }

        public MBBindingList<CreditsItemVM> Items
        {
            get => _items;
            set { if (value != _items) { _items = value; OnPropertyChangedWithValue(value, "Items"); } }
        }

        public string Text
        {
            get => _text;
            set { if (value != _text) { _text = value; OnPropertyChangedWithValue(value, "Text"); } }
        }

        public string Type
        {
            get => _type;
            set { if (value != _type) { _type = value; OnPropertyChangedWithValue(value, "Type"); } }
        }
    }
}
