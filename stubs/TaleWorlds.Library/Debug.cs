// Stand-in for the engine's debug log: lines go to standard error.
using System;

namespace TaleWorlds.Library
{
    public static class Debug
    {
        public enum DebugColor
        {
            White,
            Red
        }

        /// <summary>
        /// Level, colour and filter are ignored, unlike the engine's print.
        /// </summary>
        public static void Print(string message, int logLevel = 0, DebugColor color = DebugColor.White, ulong debugFilter = 17592186044416UL)
        {
            Console.Error.WriteLine(message);
        }

        public static void FailedAssert(string message, string callerFile = "", string callerMethod = "", int callerLine = 0)
        {
            Console.Error.WriteLine("Assertion failed: " + message);
        }
    }
}
