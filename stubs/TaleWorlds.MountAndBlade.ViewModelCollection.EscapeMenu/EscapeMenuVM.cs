// Stand-in for the game's EscapeMenuVM, a view model the generated screens bind: plain properties with change notification.
using TaleWorlds.Library;

namespace TaleWorlds.MountAndBlade.ViewModelCollection.EscapeMenu
{
    public class EscapeMenuVM : ViewModel
    {
        private GameTipsVM _tips;

        public EscapeMenuVM()
        {
            _tips = new GameTipsVM();
        }

        public MBBindingList<EscapeMenuItemVM> MenuItems { get; } = new MBBindingList<EscapeMenuItemVM>();

        public GameTipsVM Tips
        {
            get => _tips;
            set { if (value != _tips) { _tips = value; OnPropertyChangedWithValue(value, "Tips"); } }
        }
    }
}
