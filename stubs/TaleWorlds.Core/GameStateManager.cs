// Stand-in for the running game's state manager: whether the player has disabled the active state
// (its mission waits meanwhile).
namespace TaleWorlds.Core
{
    public class GameStateManager
    {
        public static GameStateManager Current
        {
            get { return Game.Current?.GameStateManager; }
        }

        public bool ActiveStateDisabledByUser { get; set; }
    }
}
