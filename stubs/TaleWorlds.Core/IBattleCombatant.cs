// Stand-in for a side's participant in a battle (a party, a team).
namespace TaleWorlds.Core
{
    public interface IBattleCombatant
    {
    }
}
