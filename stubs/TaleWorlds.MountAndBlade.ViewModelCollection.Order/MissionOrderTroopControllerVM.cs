// Stand-in for the game's MissionOrderTroopControllerVM, a view model the generated screens bind: plain properties with change notification.
using TaleWorlds.Library;

namespace TaleWorlds.MountAndBlade.ViewModelCollection.Order
{
    public class MissionOrderTroopControllerVM : ViewModel
    {
        public MBBindingList<OrderTroopItemVM> TroopList { get; } = new MBBindingList<OrderTroopItemVM>();
    }
}
