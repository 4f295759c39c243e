// Stand-in for the game's network session: the stand-in game runs offline, neither a dedicated
// server nor a client or replay.
namespace TaleWorlds.MountAndBlade
{
    public static class GameNetwork
    {
        public static bool IsDedicatedServer
        {
            get { return false; }
        }

        public static bool IsClientOrReplay
        {
            get { return false; }
        }
    }
}
