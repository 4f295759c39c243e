// Stand-in for the game's InformationVM, a view model the generated screens bind: plain properties with change notification.
using TaleWorlds.Library;

namespace TaleWorlds.Core.ViewModelCollection.Information
{
    public class InformationVM : ViewModel
    {
        private HintVM _hint;
        private PropertyBasedTooltipVM _tooltip;

        public InformationVM()
        {
            _hint = new HintVM();
            _tooltip = new PropertyBasedTooltipVM();
        }

        public HintVM Hint
        {
            get => _hint;
            set { if (value != _hint) { _hint = value; OnPropertyChangedWithValue(value, "Hint"); } }
        }

        public PropertyBasedTooltipVM Tooltip
        {
            get => _tooltip;
            set { if (value != _tooltip) { _tooltip = value; OnPropertyChangedWithValue(value, "Tooltip"); } }
        }
    }
}
