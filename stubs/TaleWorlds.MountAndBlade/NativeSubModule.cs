// Stand-in for the SubModule of the game's own Native module.
namespace TaleWorlds.MountAndBlade
{
    public class NativeSubModule : MBSubModuleBase
    {
    }
}
