/*
 * Runs the starter with a single-player module list and expects exit code 0 and the initial screen
 * options printed as Story Mode, Sandbox, Custom Battle.
 */
using Xunit;

namespace Tests.UI
{
    public class InitialScreenTests
    {
        [Fact]
        public void StartShowsTheInitialScreenWithTheModulesOptionsInTheirOrder()
        {
            var (exitCode, output) = GameFolder.Run("TaleWorlds.Starter.Library", null, "/singleplayer _MODULES_*Native*SandBoxCore*CustomBattle*Sandbox*StoryMode*_MODULES_");

            Assert.Equal(0, exitCode);
            // Carriage returns are removed so the match holds for either line ending.
            Assert.Contains("Initial screen option: Story Mode\nInitial screen option: Sandbox\nInitial screen option: Custom Battle\n", output.Replace("\r", ""));
        }
    }
}
