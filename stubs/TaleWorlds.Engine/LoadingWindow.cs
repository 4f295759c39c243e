// Stand-in for the engine's loading window, shown over the screens while a scene loads: the stand-in
// shows none, so there is none to take down.
namespace TaleWorlds.Engine
{
    public static class LoadingWindow
    {
        public static void DisableGlobalLoadingWindow()
        {
        }
    }
}
