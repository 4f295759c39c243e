// Stand-in for the side of a battle.
namespace TaleWorlds.Core
{
    public enum BattleSideEnum
    {
        None = -1,
        Defender,
        Attacker
    }
}
