// Stand-in for the game's MissionMainAgentControllerEquipDropVM, a view model the generated screens bind: plain properties with change notification.
using TaleWorlds.Library;

namespace TaleWorlds.MountAndBlade.ViewModelCollection.HUD
{
    public class MissionMainAgentControllerEquipDropVM : ViewModel
    {
        private MBBindingList<ControllerEquippedItemVM> _equippedWeapons;
        private bool _isActive;

        public MissionMainAgentControllerEquipDropVM()
        {
            _equippedWeapons = new MBBindingList<ControllerEquippedItemVM>();
        }

        public MBBindingList<ControllerEquippedItemVM> EquippedWeapons
        {
            get => _equippedWeapons;
            set { if (value != _equippedWeapons) { _equippedWeapons = value; OnPropertyChangedWithValue(value, "EquippedWeapons"); } }
        }

        public bool IsActive
        {
            get => _isActive;
            set { if (value != _isActive) { _isActive = value; OnPropertyChangedWithValue(value, "IsActive"); } }
        }
    }
}
