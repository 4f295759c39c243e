/*
 * Gives the main hero skill experience once per campaign day. When the module loads, settings are
 * read from an XML file under the game's base path into a Config. If the file is missing or
 * unreadable, defaults are used instead. When a campaign game finishes initializing, a daily tick
 * listener is registered. On each tick it ranks skills by the hero's focus factor, keeps the
 * configured count, and grants each one a share of the XP its next level needs.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml;
using TaleWorlds.CampaignSystem;
using TaleWorlds.Core;
using TaleWorlds.Library;
using TaleWorlds.MountAndBlade;

namespace DailySkillProgression
{
    public class Main : MBSubModuleBase
    {
        /// <summary>
        /// Set in OnSubModuleLoad and read by AddDailySkillXp on every tick.
        /// </summary>
        private Config config;

        public override void OnGameInitializationFinished(Game game)
        {
            base.OnGameInitializationFinished(game);

            // The listener is registered only for campaign games, so other game types get no daily
            // progression.
            if (game.GameType is Campaign)
            {
                CampaignEvents.DailyTickEvent.AddNonSerializedListener(this, AddDailySkillXp);
            }
        }

        public void AddDailySkillXp()
        {
            var hero = Hero.MainHero;
            var developer = hero.HeroDeveloper;

            // Skills are ranked by focus factor, highest first; ties keep their SkillObject.All
            // order, and Take returns fewer skills if the list is shorter than SkillsPerDay.
            var topSkills = SkillObject.All.OrderByDescending(skill => developer.GetFocusFactor(skill)).Take(config.SkillsPerDay).ToList();

            foreach (var skill in topSkills)
            {
                int xpToNextLevel = Campaign.Current.Models.CharacterDevelopmentModel.GetXpAmountForSkillLevelChange(hero, skill, 1);
                // An int divided by a float keeps the fraction: 1000 XP with DaysToLevelUp 3 gives
                // 333.33 XP per day, so the level arrives after about three ticks.
                hero.AddSkillXp(skill, xpToNextLevel / config.DaysToLevelUp);
            }
        }

        protected override void OnSubModuleLoad()
        {
            base.OnSubModuleLoad();
            this.config = LoadConfig(BasePath.Name + "Modules/DailySkillProgression/ModuleData/config.xml");
        }

        /// <summary>
        /// Always returns a Config: defaults if the file is missing or any read or parse step
        /// throws, otherwise defaults overridden by recognised child elements.
        /// </summary>
        private Config LoadConfig(string configPath)
        {
            Config c;
            try
            {
                c = new Config();

                if (!File.Exists(configPath))
                {
                    InformationManager.DisplayMessage(new InformationMessage("Daily Skill Progression mod did not find config file, using default"));
                    return c;
                }

                var readerSettings = new XmlReaderSettings();
                readerSettings.IgnoreComments = true;

                var doc = new XmlDocument();
                doc.Load(configPath);

                // Only direct children of the root are read; unknown element names are ignored,
                // and a repeated name keeps its last value.
                foreach (XmlNode node in doc.DocumentElement)
                {
                    switch (node.Name)
                    {
                        case "SkillsPerDay":
                            c.SkillsPerDay = int.Parse(node.InnerText);
                            break;
                        case "DaysToLevelUp":
                            // Invariant culture makes "2.5" parse the same under any system
                            // locale.
                            c.DaysToLevelUp = float.Parse(node.InnerText, System.Globalization.CultureInfo.InvariantCulture);
                            break;
                    }
                }

                // Clamping runs only for a loaded file; together with the next line it keeps
                // SkillsPerDay between 1 and 18.
                c.SkillsPerDay = Math.Max(c.SkillsPerDay, 1); // Ensure at least one skill gets trained daily
                c.SkillsPerDay = Math.Min(c.SkillsPerDay, 18);
                // Negative values also become 0.0001, so 1000 XP would then grant 10,000,000 XP
                // per day.
                c.DaysToLevelUp = Math.Max(c.DaysToLevelUp, 0.0001f); // Divisor cannot be 0

                return c;
            }
            catch (Exception)
            {
                // Parse errors such as non-numeric text land here, and any values read before the
                // failure are discarded.
                InformationManager.DisplayMessage(new InformationMessage("Daily Skill progression mod failed to read the config.xml file, using default"));
                c = new Config();
                return c;
            }
        }
    }
}
