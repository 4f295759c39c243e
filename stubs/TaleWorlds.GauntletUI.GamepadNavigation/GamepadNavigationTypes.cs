// Stand-in for the directions a gamepad can move in within a navigation scope.
using System;

namespace TaleWorlds.GauntletUI.GamepadNavigation
{
    [Flags]
    public enum GamepadNavigationTypes
    {
        None = 0,
        Up = 1,
        Down = 2,
        Left = 4,
        Right = 8,
        Vertical = Up | Down,
        Horizontal = Left | Right
    }
}
