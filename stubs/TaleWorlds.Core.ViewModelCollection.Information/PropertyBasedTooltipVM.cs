// Stand-in for the game's PropertyBasedTooltipVM, a view model the generated screens bind: plain properties with change notification.
using TaleWorlds.Library;

namespace TaleWorlds.Core.ViewModelCollection.Information
{
    public class PropertyBasedTooltipVM : ViewModel
    {
        private bool _isActive;
        private int _mode;

        public bool IsActive
        {
            get => _isActive;
            set { if (value != _isActive) { _isActive = value; OnPropertyChangedWithValue(value, "IsActive"); } }
        }

        public int Mode
        {
            get => _mode;
            set { if (value != _mode) { _mode = value; OnPropertyChangedWithValue(value, "Mode"); } }
        }

        public MBBindingList<TooltipProperty> TooltipPropertyList { get; } = new MBBindingList<TooltipProperty>();
    }
}
