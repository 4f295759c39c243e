// Stand-in for the engine's loading window, shown over the screens while a scene loads.
namespace TaleWorlds.Engine
{
    public static class LoadingWindow
    {
        public static bool IsLoadingWindowActive { get; private set; }

        public static void DisableGlobalLoadingWindow()
        {
            IsLoadingWindowActive = false;
        }
    }
}
