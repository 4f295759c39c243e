// Stand-in for the game's MissionMainAgentControllerEquipDropVM, a view model the generated screens bind: plain properties with change notification.
using TaleWorlds.Library;

namespace TaleWorlds.MountAndBlade.ViewModelCollection.HUD
{
    public class MissionMainAgentControllerEquipDropVM : ViewModel
    {
        private bool _isActive;

        public MBBindingList<ControllerEquippedItemVM> EquippedWeapons { get; } = new MBBindingList<ControllerEquippedItemVM>();

        public bool IsActive
        {
            get => _isActive;
            set { if (value != _isActive) { _isActive = value; OnPropertyChangedWithValue(value, "IsActive"); } }
        }
    }
}
