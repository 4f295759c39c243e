/*
 * Reads the campaign's CharacterDevelopmentModel figures for learning limit, learning rate, skills
 * required for a level and skill xp, first in a session without the mod and then with
 * CustomizableLevelingRate loaded. Configure resets the MCM settings before each change, so every
 * configuration is the defaults plus that change alone.
 */
using System;
using System.Reflection;
using CustomizableLevelingRate;
using MCM.Abstractions.Settings.Base.Global;
using TaleWorlds.CampaignSystem;
using TaleWorlds.CampaignSystem.ComponentInterfaces;
using TaleWorlds.Core;
using TaleWorlds.Localization;
using Tests.CampaignSystem;
using Xunit;

namespace Tests.Models
{
    public class CustomizableLevelingRateTests
    {
        private static CharacterDevelopmentModel Model
        {
            get { return Campaign.Current.Models.CharacterDevelopmentModel; }
        }

        /// <summary>
        /// The settings as the player leaves them: the defaults, with the changes given.
        /// </summary>
        private static void Configure(Action<CustomizableLevelingRateSettings> change)
        {
            // The global settings instance persists across calls, so all writable properties are
            // first copied from a fresh default instance.
            CustomizableLevelingRateSettings settings = GlobalSettings<CustomizableLevelingRateSettings>.Instance;
            CustomizableLevelingRateSettings defaults = new CustomizableLevelingRateSettings();
            foreach (PropertyInfo property in typeof(CustomizableLevelingRateSettings).GetProperties())
            {
                if (property.CanWrite)
                {
                    property.SetValue(settings, property.GetValue(defaults));
                }
            }
            change(settings);
        }

        private static (int Limit, float Rate, int Required, int Xp) Figures(int skillValue = 0)
        {
            TextObject vigor = new TextObject("Vigor");
            // Every figure uses the same inputs: 5 attribute points, 2 focus points, 10 as the
            // rate's fourth argument and level 10. The skill value defaults to 0, which keeps the
            // rate below any limit.
            return (Model.CalculateLearningLimit(5, 2, vigor), Model.CalculateLearningRate(5, 2, skillValue, 10, vigor), Model.SkillsRequiredForLevel(10), Model.GetXpAmountForSkillLevelChange(Hero.MainHero, DefaultSkills.Trade, 2));
        }

        [Fact]
        public void TheSettingsGiveTheModelsLearningLimitRateLevelRequirementAndSkillXp()
        {
            (int Limit, float Rate, int Required, int Xp) unpatched;
            // The vanilla figures come from a session without modules, and it is disposed before
            // the modded one opens.
            using (new CampaignSession())
            {
                unpatched = Figures();
            }
            using CampaignSession session = new CampaignSession("CustomizableLevelingRate");
            Configure(settings =>
            {
                settings.LearningLimitEnabled = true;
                settings.LearningLimitPerAttributePoint = 20;
                settings.LearningLimitPerFocusPoint = 40;
                settings.LearningRateEnabled = true;
                settings.LearningRatePerAttributePoint = 0.5f;
                settings.LearningRatePerFocusPoint = 2f;
                settings.LinearTotalLevelEnabled = true;
            });

            StatExplainer explainer = new StatExplainer();
            // An explainer is passed here to check which lines the patched limit adds.
            Model.CalculateLearningLimit(5, 2, new TextObject("Vigor"), explainer);
            (int Limit, float Rate, int Required, int Xp) patched = Figures();

            // Limit (5 - 1) x 20 + 2 x 40; rate 1 + 5 x 0.5 + 2 x 2 + 10 x 0.1; 6000 x 9 + 800 x 36;
            // the first two skill levels of the mod's table, 500 and 510 more.
            Assert.Equal((160, 8.5f, 82800, 1010), patched);
            Assert.NotEqual(unpatched, patched);
            // Only the Add lines are compared: one for the attribute and one for the focus.
            Assert.Equal(new[] { "Vigor", "Skill Focus" }, explainer.Lines.FindAll(line => line.OperationType == StatExplainer.OperationType.Add).ConvertAll(line => line.Name));
        }

        [Fact]
        public void SwitchedOffGroupsGiveTheirOffFiguresAndTheMaxLevelCapsEveryCurve()
        {
            int ownRequirement;
            using (new CampaignSession())
            {
                ownRequirement = Model.SkillsRequiredForLevel(10);
            }
            using CampaignSession session = new CampaignSession("CustomizableLevelingRate");

            Configure(settings => settings.MaxLevel = 30);
            // With every group off, the limit is 100, and the requirement for level 10 matches the
            // vanilla model.
            Assert.Equal(100, Model.CalculateLearningLimit(5, 2, new TextObject("Vigor")));
            Assert.Equal(ownRequirement, Model.SkillsRequiredForLevel(10));
            // With MaxLevel 30, level 29 already needs int.MaxValue - 1 and level 28 does not.
            Assert.Equal(2147483646, Model.SkillsRequiredForLevel(29));
            Assert.NotEqual(2147483646, Model.SkillsRequiredForLevel(28));

            // Over the (customized) limit of 160 the switched-off rate loses 1.1, then 0.1 a point more.
            Configure(settings =>
            {
                settings.LearningLimitEnabled = true;
                settings.LearningLimitPerAttributePoint = 20;
                settings.LearningLimitPerFocusPoint = 40;
            });
            Assert.Equal(3.5f, Figures(165).Rate, 3);
            // At 260 the loss is larger than the rate, and the result is 0, not negative.
            Assert.Equal(0f, Figures(260).Rate);

            Configure(settings => settings.QuadraticTotalLevelEnabled = true);
            Assert.Equal(1000 * 9 + 100 * 36 + 10 * 300, Model.SkillsRequiredForLevel(10));
            Configure(settings => settings.ExponentialTotalLevelEnabled = true);
            Assert.Equal(20798, Model.SkillsRequiredForLevel(10));
            Configure(settings => settings.LinearTotalLevelEnabled = settings.QuadraticTotalLevelEnabled = true);
            // With both the linear and the quadratic curve on, the figure equals the linear
            // curve's 82800 from the first test.
            Assert.Equal(82800, Model.SkillsRequiredForLevel(10));
            Configure(settings => settings.LinearTotalLevelEnabled = true);
            // After Configure restores the default MaxLevel, the linear curve is capped at level
            // 62.
            Assert.Equal(2147483646, Model.SkillsRequiredForLevel(62));
        }
    }
}
