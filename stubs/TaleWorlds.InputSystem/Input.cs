// Stand-in for the engine's input: the host reports the keys released in a frame (ReleaseKey);
// they read as released until that frame's tick ends. A layer reads them through its input context.
using System.Collections.Generic;

namespace TaleWorlds.InputSystem
{
    public static class Input
    {
        private static readonly HashSet<InputKey> ReleasedKeys = new HashSet<InputKey>();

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
