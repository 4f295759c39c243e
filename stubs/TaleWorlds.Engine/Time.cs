// Stand-in for the engine's clock: seconds since the application started.
using System.Diagnostics;

namespace TaleWorlds.Engine
{
    public static class Time
    {
        private static readonly Stopwatch Clock = Stopwatch.StartNew();

        public static float ApplicationTime
        {
            get { return (float)Clock.Elapsed.TotalSeconds; }
        }
    }
}
