// Stand-in for the SubModule of the game's own Sandbox module.
using TaleWorlds.MountAndBlade;

namespace SandBox
{
    public class SandBoxSubModule : MBSubModuleBase
    {
    }
}
