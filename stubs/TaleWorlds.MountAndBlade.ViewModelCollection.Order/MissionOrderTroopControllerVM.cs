// Stand-in for the game's MissionOrderTroopControllerVM, a view model the generated screens bind: the child view models and lists they show.
using TaleWorlds.Library;

namespace TaleWorlds.MountAndBlade.ViewModelCollection.Order
{
    public class MissionOrderTroopControllerVM : ViewModel
    {
        public MBBindingList<OrderTroopItemVM> TroopList { get; } = new MBBindingList<OrderTroopItemVM>();
    }
}
