// Stand-in for the game executable's entry point: reads the game mode and the module list from the
// command line, loads the modules and runs the session.
using System;
using System.Collections.Generic;
using TaleWorlds.MountAndBlade;

namespace TaleWorlds.Starter.Library
{
    public class Program
    {
        private const string ModulesMarker = "_MODULES_";

        public static int Main(string[] args)
        {
            // The switch and the module list come as one space-joined element or as separate items.
            string commandLine = string.Join(" ", args);
            bool isMultiplayer = commandLine.Contains("/multiplayer");
            List<string> moduleIds = new List<string>();
            int start = commandLine.IndexOf(ModulesMarker, StringComparison.Ordinal);
            int end = start < 0 ? -1 : commandLine.IndexOf(ModulesMarker, start + ModulesMarker.Length, StringComparison.Ordinal);
            if (end > start)
            {
                string list = commandLine.Substring(start + ModulesMarker.Length, end - start - ModulesMarker.Length);
                foreach (string moduleId in list.Split('*', StringSplitOptions.RemoveEmptyEntries))
                {
                    moduleIds.Add(moduleId);
                }
            }
            Console.WriteLine((isMultiplayer ? "/multiplayer" : "/singleplayer") + " " + string.Join(", ", moduleIds));
            Module module = new Module(moduleIds);
            module.Initialize();
            if (!isMultiplayer)
            {
                module.RunSingleplayerSession();
            }
            return 0;
        }
    }
}
