/*
 * Checks DailySkillProgression, which gives the main hero daily skill experience based on a
 * config.xml in the module's folder. The helper runs whole days and reports the skills that
 * reached value 1, ordered by focus. One test uses the shipped config under a comma-decimal
 * culture. The other covers the defaults and messages for a missing file and an unparsable file;
 * it rewrites the shipped file and always writes the original text back at the end.
 */
using System.Globalization;
using System.IO;
using System.Linq;
using TaleWorlds.CampaignSystem;
using TaleWorlds.Core;
using Xunit;

namespace Tests.CampaignSystem
{
    public class DailySkillProgressionTests
    {
        private static readonly string ConfigPath = Path.Combine(GameFolder.Root, "game", "Modules", "DailySkillProgression", "ModuleData", "config.xml");

        /// <summary>
        /// The main hero's skills that went up, by focus, after the days given.
        /// </summary>
        private static string[] SkillsLevelledAfter(CampaignSession session, int days)
        {
            // Days become hourly ticks, so 2 days means 48 calls to Module.Tick.
            session.RunHours(days * 24);
            // Only skills exactly at 1 are counted. OrderByDescending is stable, so skills with
            // equal focus stay in SkillObject.All order.
            return SkillObject.All.Where(skill => Hero.MainHero.GetSkillValue(skill) == 1).OrderByDescending(skill => Hero.MainHero.HeroDeveloper.GetFocusFactor(skill)).Select(skill => skill.StringId).ToArray();
        }

        [Fact]
        public void EachDayTheMainHeroGainsXpInTheConfiguredNumberOfSkills()
        {
            // The shipped config: 3 skills a day, a level in 2 days, read alike where the decimal
            // separator is a comma.
            CultureInfo culture = CultureInfo.CurrentCulture;
            // This changes the current thread's culture. The finally block restores it even when
            // an assertion throws.
            CultureInfo.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                using CampaignSession session = new CampaignSession("DailySkillProgression");

                // Day one levels nothing. Day two levels three skills, listed from most to least
                // focus.
                Assert.Empty(SkillsLevelledAfter(session, 1));
                Assert.Equal(new[] { "Leadership", "OneHanded", "Riding" }, SkillsLevelledAfter(session, 1));
                // A successful read prints none of the messages that the other test expects.
                Assert.DoesNotContain("Daily Skill", session.Output);
            }
            finally
            {
                CultureInfo.CurrentCulture = culture;
            }
        }

        [Fact]
        public void MissingOrUnreadableConfigGivesTheDefaultsAndItsMessage()
        {
            string shipped = File.ReadAllText(ConfigPath);
            try
            {
                // Deleting the file forces the defaults. The outer finally writes the shipped text
                // back even if a case fails.
                File.Delete(ConfigPath);
                using (CampaignSession session = new CampaignSession("DailySkillProgression"))
                {
                    Assert.Contains("Daily Skill Progression mod did not find config file, using default", session.Output);
                    // With the defaults, two days level nothing and the third day levels 5 skills.
                    Assert.Empty(SkillsLevelledAfter(session, 2));
                    Assert.Equal(5, SkillsLevelledAfter(session, 1).Length);
                }
                // A non-numeric SkillsPerDay makes the read fail. The defaults still apply, so
                // three days again give 5 skills.
                File.WriteAllText(ConfigPath, "<Config><SkillsPerDay>many</SkillsPerDay></Config>");
                using (CampaignSession session = new CampaignSession("DailySkillProgression"))
                {
                    Assert.Contains("Daily Skill progression mod failed to read the config.xml file, using default", session.Output);
                    Assert.Equal(5, SkillsLevelledAfter(session, 3).Length);
                }
            }
            finally
            {
                File.WriteAllText(ConfigPath, shipped);
            }
        }
    }
}
