// Stand-in for the engine's base path: the game folder, two levels above the working directory
// (bin/Win64_Shipping_Client), with a trailing slash.
using System.IO;

namespace TaleWorlds.Library
{
    public static class BasePath
    {
        public static string Name
        {
            get
            {
                return Path.GetFullPath(Path.Combine(Directory.GetCurrentDirectory(), "..", "..")) + "/";
            }
        }
    }
}
