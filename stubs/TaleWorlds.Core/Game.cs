// Stand-in for the running game: its type (campaign, custom battle, ...), object manager, text
// manager, event and state managers, state and the player's character; the stand-in engine runs
// with no cheats and not in development mode.
using TaleWorlds.ObjectSystem;

namespace TaleWorlds.Core
{
    public class Game
    {
        public enum State
        {
            Running,
            Destroyed
        }

        public static Game Current { get; private set; }

        public GameType GameType { get; private set; }

        public MBObjectManager ObjectManager { get; private set; }

        public GameTextManager GameTextManager { get; private set; } = new GameTextManager();

        public EventManager EventManager { get; } = new EventManager();
        public GameStateManager GameStateManager { get; private set; } = new GameStateManager();

        public State CurrentState { get; private set; }

        public BasicCharacterObject PlayerTroop { get; set; }

        public bool CheatMode { get; private set; }

        public bool IsDevelopmentMode { get; private set; }

        private Game(GameType gameType, MBObjectManager objectManager)
        {
            GameType = gameType;
            ObjectManager = objectManager;
        }

        public static Game CreateGame(GameType gameType)
        {
            Current = new Game(gameType, MBObjectManager.Init());
            Current.CurrentState = State.Running;
            return Current;
        }

        public void Destroy()
        {
            CurrentState = State.Destroyed;
            Current = null;
        }
    }
}
