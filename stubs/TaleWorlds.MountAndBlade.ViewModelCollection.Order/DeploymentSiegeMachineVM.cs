// Stand-in for the game's DeploymentSiegeMachineVM, a view model the generated screens bind: plain properties with change notification.
using TaleWorlds.Library;

namespace TaleWorlds.MountAndBlade.ViewModelCollection.Order
{
    public class DeploymentSiegeMachineVM : ViewModel
    {
    }
}
