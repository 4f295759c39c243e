// Stand-in for the custom battle module's game state (the player sets up a battle).
using TaleWorlds.Core;

namespace TaleWorlds.MountAndBlade
{
    public class CustomBattleState : GameState
    {
    }
}
