// Stand-in for the game's MissionOrderDeploymentControllerVM, a view model the generated screens bind: plain properties with change notification.
using TaleWorlds.Library;

namespace TaleWorlds.MountAndBlade.ViewModelCollection.Order
{
    public class MissionOrderDeploymentControllerVM : ViewModel
    {
        private MBBindingList<DeploymentSiegeMachineVM> _deploymentTargets;
        private bool _isSiegeDeploymentListActive;
        private MBBindingList<DeploymentSiegeMachineVM> _siegeDeploymentList;

        public MissionOrderDeploymentControllerVM()
        {
            _deploymentTargets = new MBBindingList<DeploymentSiegeMachineVM>();
            _siegeDeploymentList = new MBBindingList<DeploymentSiegeMachineVM>();
        }

        public MBBindingList<DeploymentSiegeMachineVM> DeploymentTargets
        {
            get => _deploymentTargets;
            set { if (value != _deploymentTargets) { _deploymentTargets = value; OnPropertyChangedWithValue(value, "DeploymentTargets"); } }
        }

        public bool IsSiegeDeploymentListActive
        {
            get => _isSiegeDeploymentListActive;
            set { if (value != _isSiegeDeploymentListActive) { _isSiegeDeploymentListActive = value; OnPropertyChangedWithValue(value, "IsSiegeDeploymentListActive"); } }
        }

        public MBBindingList<DeploymentSiegeMachineVM> SiegeDeploymentList
        {
            get => _siegeDeploymentList;
            set { if (value != _siegeDeploymentList) { _siegeDeploymentList = value; OnPropertyChangedWithValue(value, "SiegeDeploymentList"); } }
        }
    }
}
