// Stand-in for the game's tooltip view model: a tooltip of a screen element, shown while the pointer rests on it, as a hint is.
namespace TaleWorlds.Core.ViewModelCollection.Information
{
    public class BasicTooltipViewModel : HintViewModel
    {
    }
}
