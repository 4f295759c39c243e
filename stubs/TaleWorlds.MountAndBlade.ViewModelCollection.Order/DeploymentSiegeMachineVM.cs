// Stand-in for the game's DeploymentSiegeMachineVM, a view model the generated screens bind: plain properties with change notification and the commands their buttons call.
using System;
using TaleWorlds.Library;

namespace TaleWorlds.MountAndBlade.ViewModelCollection.Order
{
    public class DeploymentSiegeMachineVM : ViewModel
    {
        private bool _isSelected;
        private string _machineClass;
        private int _remainingCount;
        private readonly Action<DeploymentSiegeMachineVM> _onAction;

        public DeploymentSiegeMachineVM(Action<DeploymentSiegeMachineVM> onAction = null)
        {
            _onAction = onAction;
        }

        public bool IsSelected
        {
            get => _isSelected;
            set { if (value != _isSelected) { _isSelected = value; OnPropertyChangedWithValue(value, "IsSelected"); } }
        }

        public string MachineClass
        {
            get => _machineClass;
            set { if (value != _machineClass) { _machineClass = value; OnPropertyChangedWithValue(value, "MachineClass"); } }
        }

        public int RemainingCount
        {
            get => _remainingCount;
            set { if (value != _remainingCount) { _remainingCount = value; OnPropertyChangedWithValue(value, "RemainingCount"); } }
        }

        public void ExecuteAction()
        {
            _onAction?.Invoke(this);
        }
    }
}
