// Stand-in for the sides of a battle.
namespace TaleWorlds.Core
{
    public enum BattleSideEnum
    {
        Defender,
        Attacker
    }

    public static class BattleSideEnumExtensions
    {
        public static BattleSideEnum GetOppositeSide(this BattleSideEnum side)
        {
            return side == BattleSideEnum.Attacker ? BattleSideEnum.Defender : BattleSideEnum.Attacker;
        }
    }
}
