/*
 * Runs a set of modules through a singleplayer campaign inside the test process and keeps
 * everything written to the console, so tests can count printed lines. The constructor changes the
 * working directory to the game's binary folder, redirects Console.Out, then initializes the
 * modules and starts the campaign, in that order. Dispose ends the game if one is still current
 * and puts the original console writer back.
 */
using System;
using System.IO;
using System.Linq;
using TaleWorlds.CampaignSystem;
using TaleWorlds.Core;
using TaleWorlds.MountAndBlade;
using TaleWorlds.ObjectSystem;

namespace Tests.CampaignSystem
{
    /// <summary>
    /// A singleplayer session as the host runs it: the modules loaded, a campaign started on the
    /// stand-in world, one-hour ticks; what the game prints is kept.
    /// </summary>
    internal sealed class CampaignSession : IDisposable
    {
        private readonly StringWriter _output = new StringWriter();

        /// <summary>
        /// Captured when the field initializes, before the constructor redirects output, so Dispose
        /// can restore it.
        /// </summary>
        private readonly TextWriter _console = Console.Out;

        public Module Module { get; }

        public CampaignSession(params string[] moduleIds)
        {
            // This changes the working directory for the whole process, and Dispose does not
            // change it back.
            Directory.SetCurrentDirectory(GameFolder.Bin);
            Console.SetOut(_output);
            Module = new Module(moduleIds);
            Module.Initialize();
            Module.StartCampaign();
        }

        public string Output
        {
            get { return _output.ToString(); }
        }

        public static Settlement Settlement(string id)
        {
            return MBObjectManager.Instance.GetObject<Settlement>(id);
        }

        public static T Get<T>(string id) where T : MBObjectBase
        {
            return MBObjectManager.Instance.GetObject<T>(id);
        }

        public int Count(string line)
        {
            // Only whole lines count, after a trailing carriage return is stripped. "HourlyTick
            // Method\r" matches, but a line with any extra text around the message does not.
            return Output.Split('\n').Count(l => l.TrimEnd('\r') == line);
        }

        public void RunHours(int hours)
        {
            for (int i = 0; i < hours; i++)
            {
                // One call per hour, so RunHours(24) is one in-game day.
                Module.Tick(1f);
            }
        }

        public void Dispose()
        {
            // EndGame is called only while a game is current. The console writer is restored in
            // either case.
            if (Game.Current != null)
            {
                Module.EndGame();
            }
            Console.SetOut(_console);
        }
    }
}
