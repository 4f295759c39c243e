// Stand-in for the game's MissionOrderDeploymentControllerVM, a view model the generated screens bind: plain properties with change notification.
using TaleWorlds.Library;

namespace TaleWorlds.MountAndBlade.ViewModelCollection.Order
{
    public class MissionOrderDeploymentControllerVM : ViewModel
    {
        private bool _isSiegeDeploymentListActive;

        public MBBindingList<DeploymentSiegeMachineVM> DeploymentTargets { get; } = new MBBindingList<DeploymentSiegeMachineVM>();

        public bool IsSiegeDeploymentListActive
        {
            get => _isSiegeDeploymentListActive;
            set { if (value != _isSiegeDeploymentListActive) { _isSiegeDeploymentListActive = value; OnPropertyChangedWithValue(value, "IsSiegeDeploymentListActive"); } }
        }

        public MBBindingList<DeploymentSiegeMachineVM> SiegeDeploymentList { get; } = new MBBindingList<DeploymentSiegeMachineVM>();
    }
}
