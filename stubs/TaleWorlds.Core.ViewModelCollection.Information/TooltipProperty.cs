// Stand-in for the game's TooltipProperty, a view model the generated screens bind: plain properties with change notification.
using TaleWorlds.Library;

namespace TaleWorlds.Core.ViewModelCollection.Information
{
    public class TooltipProperty : ViewModel
    {
    }
}
