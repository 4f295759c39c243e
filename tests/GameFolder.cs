using System;
using System.Diagnostics;
using System.IO;
using Xunit;

// The host's state (current game, campaign, mission, loaded modules) is one per process.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// The game's layout as the build makes it, and the programs in it started as the player would.
    /// </summary>
    public static class GameFolder
    {
        public static readonly string Root = FindRoot();

        public static readonly string Bin = Path.Combine(Root, "game", "bin", "Win64_Shipping_Client");

        static GameFolder()
        {
            // The game runs in its bin folder; the base path and the mods' relative paths start there.
            Directory.SetCurrentDirectory(Bin);
        }

        private static string FindRoot()
        {
            string folder = AppContext.BaseDirectory;
            while (!File.Exists(Path.Combine(folder, "Directory.Build.props")))
            {
                folder = Path.GetDirectoryName(folder.TrimEnd('/'));
            }
            return folder;
        }

        /// <summary>
        /// Runs a program of the game folder with the given working directory; returns its exit
        /// code and standard output.
        /// </summary>
        public static (int ExitCode, string Output) Run(string program, string workingDirectory, params string[] args)
        {
            ProcessStartInfo startInfo = new ProcessStartInfo("dotnet") { WorkingDirectory = workingDirectory ?? Bin, RedirectStandardOutput = true, RedirectStandardError = true };
            startInfo.ArgumentList.Add(Path.Combine(Bin, program + ".dll"));
            foreach (string arg in args)
            {
                startInfo.ArgumentList.Add(arg);
            }
            using Process process = Process.Start(startInfo);
            string output = process.StandardOutput.ReadToEnd();
            string error = process.StandardError.ReadToEnd();
            process.WaitForExit();
            return (process.ExitCode, output + error);
        }
    }
}
