// Stand-in for the engine library's version value that DependedModule carries, read for a kind of
// game from the engine's parameters file (none here: the default version).
namespace TaleWorlds.Library
{
    public enum ApplicationVersionGameType
    {
        Singleplayer
    }

    public struct ApplicationVersion
    {
        public static ApplicationVersion FromParametersFile(ApplicationVersionGameType gameType)
        {
            return default(ApplicationVersion);
        }
    }
}
