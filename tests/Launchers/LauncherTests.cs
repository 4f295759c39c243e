/*
 * Starts each launcher as a separate dotnet process through GameFolder.Run and checks its exit
 * code and combined output. The multiplayer launcher runs in a fresh temporary folder. Without
 * Bannerlord_BE.exe there, it loads Native in-process; with one there, it runs that file and loads
 * no modules itself.
 */
using System.IO;
using System.Threading;
using Xunit;

namespace Tests.Launchers
{
    public class LauncherTests
    {
        [Fact]
        public void SingleplayerLauncherStartsTheGameWithTheSingleplayerModules()
        {
            // The extra argument has no effect on the module list printed below.
            var (exitCode, output) = GameFolder.Run("TaleWorlds.MountAndBlade.Launcher.Singleplayer", null, "ignored");

            Assert.Equal(0, exitCode);
            Assert.Contains("/singleplayer Native, SandBoxCore, CustomBattle, Sandbox, StoryMode", output);
            foreach (string module in new[] { "Native", "SandBoxCore", "CustomBattle", "Sandbox", "StoryMode" })
            {
                Assert.Contains("Loaded module: " + module, output);
            }
        }

        [Fact]
        public void MultiplayerLauncherStartsTheGameInProcessWithoutTheAntiCheatExecutable()
        {
            string folder = Directory.CreateTempSubdirectory().FullName;

            // An empty temporary working folder holds no Bannerlord_BE.exe.
            var (exitCode, output) = GameFolder.Run("TaleWorlds.MountAndBlade.Launcher.Multiplayer", folder);

            Assert.Equal(0, exitCode);
            Assert.Contains("/multiplayer Native", output);
            Assert.Contains("Loaded module: Native", output);
        }

        [Fact]
        public void MultiplayerLauncherStartsTheAntiCheatExecutableWhereItIsPresent()
        {
            string folder = Directory.CreateTempSubdirectory().FullName;
            string executable = Path.Combine(folder, "Bannerlord_BE.exe");
            string received = Path.Combine(folder, "received");
            File.WriteAllText(executable, "#!/bin/sh\necho \"$@\" > \"" + received + ".part\" && mv \"" + received + ".part\" \"" + received + "\"\n");
            File.SetUnixFileMode(executable, UnixFileMode.UserRead | UnixFileMode.UserWrite | UnixFileMode.UserExecute);

            var (exitCode, output) = GameFolder.Run("TaleWorlds.MountAndBlade.Launcher.Multiplayer", folder);

            Assert.Equal(0, exitCode);
            Assert.DoesNotContain("Loaded module", output);
            // Polls for up to 100 × 50 ms = 5 s, because the launcher can exit before the started
            // script has written its file.
            for (int i = 0; i < 100 && !File.Exists(received); i++)
            {
                Thread.Sleep(50);
            }
            Assert.Equal("/multiplayer _MODULES_*Native*_MODULES_", File.ReadAllText(received).Trim());
        }
    }
}
