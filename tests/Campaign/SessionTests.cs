/*
 * Launches the game's starter as a separate process in singleplayer, with the full mod list, and
 * checks its exit code and printed lines. It shows that the modules load together and run a week
 * of the campaign.
 */
using System.Linq;
using Xunit;

namespace Tests.CampaignSystem
{
    public class SessionTests
    {
        [Fact]
        public void SingleplayerRunsAWeekOfTheCampaignWithTheMods()
        {
            // The module list is passed between _MODULES_ markers, separated by asterisks.
            var (exitCode, output) = GameFolder.Run("TaleWorlds.Starter.Library", null, "/singleplayer _MODULES_*Native*SandBoxCore*Sandbox*GetYourHouseInOrder*AdoptIntoFamily*ContextualTournaments*DailySkillProgression*Class1*RecruitablePrisonersMods*_MODULES_");

            Assert.Equal(0, exitCode);
            Assert.Contains("Loaded ContextualTournaments", output);
            Assert.Contains("RecruitablePrisoners by Kestrel loaded!!!", output);
            Assert.Contains("Menu option duel_end_menu/mno_duel_end_continue: Continue...", output);
            Assert.Contains("Menu option town_backstreet/adapt_into_family: Adapot a companion member into your family", output);
            Assert.Contains("Menu option town_arena/host_tournament: Host a tournament in your honor (2000{GOLD_ICON})", output);
            // A week of one-hour ticks gives 7 × 24 = 168 lines. Trim also drops the carriage
            // return and any surrounding spaces.
            Assert.Equal(7 * 24, output.Split('\n').Count(line => line.Trim() == "HourlyTick Method"));
            // Two governor changes are printed over the week's run.
            Assert.Equal(2, output.Split('\n').Count(line => line.Trim() == "GovernerChange"));
        }
    }
}
