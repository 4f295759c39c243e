// Stand-in for the game's TooltipProperty, a view model the generated screens bind; they show none of its properties.
using TaleWorlds.Library;

namespace TaleWorlds.Core.ViewModelCollection.Information
{
    public class TooltipProperty : ViewModel
    {
    }
}
