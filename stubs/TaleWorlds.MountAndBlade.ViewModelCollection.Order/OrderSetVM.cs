// Stand-in for the game's OrderSetVM, a view model the generated screens bind; they show none of its properties.
using TaleWorlds.Library;

namespace TaleWorlds.MountAndBlade.ViewModelCollection.Order
{
    public class OrderSetVM : ViewModel
    {
    }
}
