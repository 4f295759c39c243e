// Stand-in for the game's CreditsItemVM, a view model the generated screens bind: plain properties with change notification.
using TaleWorlds.Library;

namespace TaleWorlds.MountAndBlade.ViewModelCollection.Credits
{
    public class CreditsItemVM : ViewModel
    {
        private string _text;
        private string _type;

        public MBBindingList<CreditsItemVM> Items { get; } = new MBBindingList<CreditsItemVM>();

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
