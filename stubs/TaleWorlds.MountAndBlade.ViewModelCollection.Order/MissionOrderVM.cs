// Stand-in for the game's MissionOrderVM, a view model the generated screens bind: plain properties with change notification.
using TaleWorlds.Library;

namespace TaleWorlds.MountAndBlade.ViewModelCollection.Order
{
    public class MissionOrderVM : ViewModel
    {
        private bool _isDeployment;
        private bool _isToggleOrderShown;
        private bool _isTroopListShown;

        public MissionOrderDeploymentControllerVM DeploymentController { get; } = new MissionOrderDeploymentControllerVM();

        public bool IsDeployment
        {
            get => _isDeployment;
            set { if (value != _isDeployment) { _isDeployment = value; OnPropertyChangedWithValue(value, "IsDeployment"); } }
        }

        public bool IsToggleOrderShown
        {
            get => _isToggleOrderShown;
            set { if (value != _isToggleOrderShown) { _isToggleOrderShown = value; OnPropertyChangedWithValue(value, "IsToggleOrderShown"); } }
        }

        public bool IsTroopListShown
        {
            get => _isTroopListShown;
            set { if (value != _isTroopListShown) { _isTroopListShown = value; OnPropertyChangedWithValue(value, "IsTroopListShown"); } }
        }

        public MBBindingList<OrderSetVM> OrderSets { get; } = new MBBindingList<OrderSetVM>();

        public MissionOrderTroopControllerVM TroopController { get; } = new MissionOrderTroopControllerVM();
    }
}
