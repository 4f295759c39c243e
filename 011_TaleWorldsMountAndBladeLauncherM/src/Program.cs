/*
 * Starts multiplayer with fixed arguments: if the anti-cheat executable exists in the current
 * working directory, it is launched as a separate process; otherwise the starter library's Main
 * runs in this process. A static constructor first hooks assembly resolution.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;

namespace TaleWorlds.MountAndBlade.Launcher.Multiplayer
{
    public class Program
    {
        private const string StarterExecutable = "Bannerlord.exe";

        private const string AntiCheatExecutable = "Bannerlord_BE.exe";

        /// <summary>
        /// Runs before Main, so the resolver is in place before the starter library is first
        /// loaded.
        /// </summary>
        static Program()
        {
            AppDomain.CurrentDomain.AssemblyResolve += OnAssemblyResolve;
        }

        private static int Main(string[] args)
        {
            var result = 0;
            var starterArguments = new List<string>();
            starterArguments.Add("/multiplayer _MODULES_*Native*_MODULES_");
            var executablePath = Path.Combine(Directory.GetCurrentDirectory(), AntiCheatExecutable);
            if (File.Exists(executablePath))
            {
                var commandLine = GetCommandLine(starterArguments.ToArray());
                // The process is not awaited and the launcher returns 0.
                Process.Start(new ProcessStartInfo(executablePath, commandLine));
            }
            else
            {
                result = Starter.Library.Program.Main(starterArguments.ToArray());
            }
            return result;
        }

        /// <summary>
        /// Joins with single spaces and no quoting, so the one argument's internal spaces pass
        /// through unchanged.
        /// </summary>
        private static string GetCommandLine(string[] arguments)
        {
            var commandLine = "";
            for (var i = 0; i < arguments.Length; i++)
            {
                var argument = arguments[i];
                commandLine += argument;
                if (i + 1 < arguments.Length)
                {
                    commandLine += " ";
                }
            }
            return commandLine;
        }

        private static Assembly OnAssemblyResolve(object sender, ResolveEventArgs args)
        {
            // Other names return null, leaving resolution to other handlers.
            if (args.Name.Contains("ManagedStarter"))
            {
                return Assembly.LoadFrom(StarterExecutable);
            }
            return null;
        }
    }
}
