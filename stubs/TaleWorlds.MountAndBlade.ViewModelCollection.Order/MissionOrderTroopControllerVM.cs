// Stand-in for the game's MissionOrderTroopControllerVM, a view model the generated screens bind: plain properties with change notification.
using TaleWorlds.Library;

namespace TaleWorlds.MountAndBlade.ViewModelCollection.Order
{
    public class MissionOrderTroopControllerVM : ViewModel
    {
        private MBBindingList<OrderTroopItemVM> _troopList;

        public MissionOrderTroopControllerVM()
        {
            _troopList = new MBBindingList<OrderTroopItemVM>();
        }

        public MBBindingList<OrderTroopItemVM> TroopList
        {
            get => _troopList;
            set { if (value != _troopList) { _troopList = value; OnPropertyChangedWithValue(value, "TroopList"); } }
        }
    }
}
