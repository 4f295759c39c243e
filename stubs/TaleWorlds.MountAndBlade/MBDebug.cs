// Stand-in for the engine's debug output: lines go to the library's debug log.
using TaleWorlds.Library;

namespace TaleWorlds.MountAndBlade
{
    public static class MBDebug
    {
        public static void Print(string message, int logLevel = 0, Debug.DebugColor color = Debug.DebugColor.White, ulong debugFilter = 17592186044416UL)
        {
            Debug.Print(message, logLevel, color, debugFilter);
        }
    }
}
