// Stand-in for the game's CreditsVM, a view model the generated screens bind: plain properties with change notification.
using TaleWorlds.Library;

namespace TaleWorlds.MountAndBlade.ViewModelCollection.Credits
{
    public class CreditsVM : ViewModel
    {
        private CreditsItemVM _rootItem;

        public CreditsVM()
        {
            _rootItem = new CreditsItemVM();
        }

        public CreditsItemVM RootItem
        {
            get => _rootItem;
            set { if (value != _rootItem) { _rootItem = value; OnPropertyChangedWithValue(value, "RootItem"); } }
        }
    }
}
