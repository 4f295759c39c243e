// Stand-in for the game's InformationVM, a view model the generated screens bind: the child view models and lists they show.
using TaleWorlds.Library;

namespace TaleWorlds.Core.ViewModelCollection.Information
{
    public class InformationVM : ViewModel
    {
        public HintVM Hint { get; } = new HintVM();

        public PropertyBasedTooltipVM Tooltip { get; } = new PropertyBasedTooltipVM();
    }
}
