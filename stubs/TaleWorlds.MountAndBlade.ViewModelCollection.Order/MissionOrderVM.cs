// Stand-in for the game's MissionOrderVM, a view model the generated screens bind: plain properties with change notification.
using TaleWorlds.Library;

namespace TaleWorlds.MountAndBlade.ViewModelCollection.Order
{
    public class MissionOrderVM : ViewModel
    {
        private MissionOrderDeploymentControllerVM _deploymentController;
        private bool _isDeployment;
        private bool _isToggleOrderShown;
        private bool _isTroopListShown;
        private MBBindingList<OrderSetVM> _orderSets;
        private MissionOrderTroopControllerVM _troopController;

        public MissionOrderVM()
        {
            _deploymentController = new MissionOrderDeploymentControllerVM();
            _orderSets = new MBBindingList<OrderSetVM>();
            _troopController = new MissionOrderTroopControllerVM();
        }

        public MissionOrderDeploymentControllerVM DeploymentController
        {
            get => _deploymentController;
            set { if (value != _deploymentController) { _deploymentController = value; OnPropertyChangedWithValue(value, "DeploymentController"); } }
        }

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

        public MBBindingList<OrderSetVM> OrderSets
        {
            get => _orderSets;
            set { if (value != _orderSets) { _orderSets = value; OnPropertyChangedWithValue(value, "OrderSets"); } }
        }

        public MissionOrderTroopControllerVM TroopController
        {
            get => _troopController;
            set { if (value != _troopController) { _troopController = value; OnPropertyChangedWithValue(value, "TroopController"); } }
        }
    }
}
