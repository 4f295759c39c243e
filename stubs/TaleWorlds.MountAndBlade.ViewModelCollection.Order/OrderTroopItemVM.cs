// Stand-in for the game's OrderTroopItemVM, a view model the generated screens bind; they show none of its properties.
using TaleWorlds.Library;

namespace TaleWorlds.MountAndBlade.ViewModelCollection.Order
{
    public class OrderTroopItemVM : ViewModel
    {
    }
}
