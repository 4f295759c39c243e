// Stand-in for the SubModule of the game's own SandBoxCore module.
using TaleWorlds.MountAndBlade;

namespace SandBox
{
    public class SandBoxCoreSubModule : MBSubModuleBase
    {
    }
}
