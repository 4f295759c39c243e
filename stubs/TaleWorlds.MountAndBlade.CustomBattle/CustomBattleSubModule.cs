// Stand-in for the SubModule of the game's own CustomBattle module.
namespace TaleWorlds.MountAndBlade.CustomBattle
{
    public class CustomBattleSubModule : MBSubModuleBase
    {
    }
}
