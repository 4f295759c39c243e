// Stand-in for the running game's states (the map, a conversation, a mission, ...), kept as a
// stack: the active state is the top one, its predecessor the one below.
using System.Collections.Generic;

namespace TaleWorlds.Core
{
    public class GameState
    {
        public GameState Predecessor { get; internal set; }
    }

    public class GameStateManager
    {
        private readonly List<GameState> _states = new List<GameState>();

        public GameState ActiveState
        {
            get { return _states.Count > 0 ? _states[_states.Count - 1] : null; }
        }

        public void PushState(GameState gameState, int level = 0)
        {
            gameState.Predecessor = ActiveState;
            _states.Add(gameState);
        }

        public void PopState(int level = 0)
        {
            if (_states.Count > 0)
            {
                _states.RemoveAt(_states.Count - 1);
            }
        }

        /// <summary>
        /// Drops every state, then pushes the given one.
        /// </summary>
        public void CleanAndPushState(GameState gameState, int level = 0)
        {
            _states.Clear();
            PushState(gameState, level);
        }
    }
}
