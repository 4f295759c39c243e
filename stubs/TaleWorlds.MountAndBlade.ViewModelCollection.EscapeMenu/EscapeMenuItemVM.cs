// Stand-in for the game's EscapeMenuItemVM, a view model the generated screens bind; they show none of its properties.
using TaleWorlds.Library;

namespace TaleWorlds.MountAndBlade.ViewModelCollection.EscapeMenu
{
    public class EscapeMenuItemVM : ViewModel
    {
    }
}
