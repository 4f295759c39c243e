// Stand-in for the game's ReloadPhaseItemVM, a view model the generated screens bind; they show none of its properties.
using TaleWorlds.Library;

namespace TaleWorlds.MountAndBlade.ViewModelCollection.HUD
{
    public class ReloadPhaseItemVM : ViewModel
    {
    }
}
