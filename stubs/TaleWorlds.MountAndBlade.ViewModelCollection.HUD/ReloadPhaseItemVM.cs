// Stand-in for the game's ReloadPhaseItemVM, a view model the generated screens bind: plain properties with change notification.
using TaleWorlds.Library;

namespace TaleWorlds.MountAndBlade.ViewModelCollection.HUD
{
    public class ReloadPhaseItemVM : ViewModel
    {
    }
}
