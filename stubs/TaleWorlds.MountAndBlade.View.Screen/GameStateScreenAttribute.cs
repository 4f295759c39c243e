// Stand-in for the mark that ties a screen to the game state it shows.
using System;

namespace TaleWorlds.MountAndBlade.View.Screen
{
    [AttributeUsage(AttributeTargets.Class)]
    public class GameStateScreenAttribute : Attribute
    {
        public GameStateScreenAttribute(Type gameStateType)
        {
            GameStateType = gameStateType;
        }

        public Type GameStateType { get; }
    }
}
