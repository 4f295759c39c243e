// Stand-in for the sides of a battle (None for a party in no battle).
namespace TaleWorlds.Core
{
    public enum BattleSideEnum
    {
        None = -1,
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
