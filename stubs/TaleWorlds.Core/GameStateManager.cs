// Stand-in for the running game's state manager: the stack of game states. A state pushed gets the
// screen whose [GameStateScreen] names its type, created with the state and shown; popping the state
// closes that screen. The player may disable the active state (its mission waits meanwhile). A state
// knows the one below it.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using TaleWorlds.Engine.Screens;
using TaleWorlds.MountAndBlade.View.Screen;

namespace TaleWorlds.Core
{
    public abstract class GameState
    {
        public GameState Predecessor { get; internal set; }
    }

    public sealed class GameStateManager
    {
        private readonly List<GameState> _states = new List<GameState>();

        private readonly Dictionary<GameState, ScreenBase> _screens = new Dictionary<GameState, ScreenBase>();

        public static GameStateManager Current
        {
            get { return Game.Current?.GameStateManager; }
        }

        public bool ActiveStateDisabledByUser { get; set; }

        public GameState ActiveState
        {
            get { return _states.LastOrDefault(); }
        }

        public void PushState(GameState gameState, int level = 0)
        {
            gameState.Predecessor = ActiveState;
            _states.Add(gameState);
            Type screenType = AppDomain.CurrentDomain.GetAssemblies().SelectMany(assembly => assembly.GetTypes())
                .FirstOrDefault(type => type.GetCustomAttributes<GameStateScreenAttribute>().Any(attribute => attribute.GameStateType == gameState.GetType()));
            if (screenType != null)
            {
                ScreenBase screen = (ScreenBase)Activator.CreateInstance(screenType, gameState);
                _screens.Add(gameState, screen);
                ScreenManager.PushScreen(screen);
            }
        }

        /// <summary>
        /// Pops every state, then pushes the given one.
        /// </summary>
        public void CleanAndPushState(GameState gameState, int level = 0)
        {
            while (ActiveState != null)
            {
                PopState(level);
            }
            PushState(gameState, level);
        }

        public void PopState(int level = 0)
        {
            GameState gameState = ActiveState;
            _states.Remove(gameState);
            if (_screens.Remove(gameState, out ScreenBase screen) && ScreenManager.TopScreen == screen)
            {
                ScreenManager.PopScreen();
            }
        }
    }
}
