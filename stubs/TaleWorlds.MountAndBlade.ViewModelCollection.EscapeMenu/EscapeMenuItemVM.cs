// Stand-in for the game's EscapeMenuItemVM, a view model the generated screens bind: plain properties with change notification.
using TaleWorlds.Library;

namespace TaleWorlds.MountAndBlade.ViewModelCollection.EscapeMenu
{
    public class EscapeMenuItemVM : ViewModel
    {
    }
}
