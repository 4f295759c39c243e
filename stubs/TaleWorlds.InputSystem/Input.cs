// Stand-in for the engine's input: the host reports the keys released in a frame (ReleaseKey);
// they read as released until that frame's tick ends. A layer reads them through its input context.
// The host also reports whether a controller is plugged in and whether the mouse is the device in use.
using System.Collections.Generic;

namespace TaleWorlds.InputSystem
{
    public static class Input
    {
        private static readonly HashSet<InputKey> ReleasedKeys = new HashSet<InputKey>();

        public static bool IsControllerConnected { get; private set; }

        public static bool IsMouseActive { get; private set; } = true;

        /// <summary>
        /// The host reports a controller plugged in or pulled out.
        /// </summary>
        public static void SetControllerConnected(bool isConnected)
        {
            IsControllerConnected = isConnected;
        }

        /// <summary>
        /// The host reports the device the player used last: the mouse, or else the controller.
        /// </summary>
        public static void SetMouseActive(bool isMouseActive)
        {
            IsMouseActive = isMouseActive;
        }

        public static bool IsKeyReleased(InputKey key)
        {
            return ReleasedKeys.Contains(key);
        }

        public static void ReleaseKey(InputKey key)
        {
            ReleasedKeys.Add(key);
        }

        internal static void OnFrameEnd()
        {
            ReleasedKeys.Clear();
        }
    }

    public class InputContext
    {
        public bool IsKeyReleased(InputKey key)
        {
            return Input.IsKeyReleased(key);
        }
    }
}
