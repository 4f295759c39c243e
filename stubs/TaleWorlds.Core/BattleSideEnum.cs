// Stand-in for the sides of a battle.
namespace TaleWorlds.Core
{
    public enum BattleSideEnum
    {
        Defender,
        Attacker
    }
}
