/*
 * Checks how the hero-creation behavior turns traits into starting skills. One test reads a new
 * game's gang leader, whose occupation traits gave fixed values and one skill within a small
 * range. The other sets a spouse's traits, derives her skills again, and checks that a skill she
 * already had is kept while riding reaches at least 100.
 */
using MountAndBlade.CampaignBehaviors;
using TaleWorlds.CampaignSystem;
using TaleWorlds.Core;
using Tests.CampaignSystem;
using Xunit;

namespace Tests.Sandbox
{
    public class HeroCreationTests
    {
        [Fact]
        public void TheNewGamesNotablesGetStartingSkillsFromTheirOccupationsTraits()
        {
            using CampaignSession session = new CampaignSession("Sandbox");
            Hero gangLeader = CampaignSession.Get<Hero>("notable_gangleader_town_easthaven");

            Assert.Equal(60, gangLeader.GetSkillValue(DefaultSkills.Leadership));
            Assert.Equal(60, gangLeader.GetSkillValue(DefaultSkills.Tactics));
            Assert.Equal(100, gangLeader.GetSkillValue(DefaultSkills.Charm));
            // Roguery is checked only within 120 to 122 because it lands at slightly different
            // values.
            Assert.InRange(gangLeader.GetSkillValue(DefaultSkills.Roguery), 120, 122);
            Assert.Equal(180, gangLeader.GetSkillValue(DefaultSkills.OneHanded));
            Assert.Equal(150, gangLeader.GetSkillValue(DefaultSkills.Bow));
            Assert.Equal(0, gangLeader.GetSkillValue(DefaultSkills.Engineering));
            // Skills set this way also raise the character's level above 1.
            Assert.True(gangLeader.CharacterObject.Level > 1);
        }

        [Fact]
        public void ANobleKnightKeepsTheSkillsItHasAndRidesAtLeast100()
        {
            using CampaignSession session = new CampaignSession("Sandbox");
            Hero spouse = CampaignSession.Get<Hero>("spouse");
            // Commander and knight fighting skills at level 2 decide which skills get values.
            // Leadership starts at 30 so the test can see that it is not overwritten.
            spouse.SetTraitLevel(DefaultTraits.Commander, 2);
            spouse.SetTraitLevel(DefaultTraits.KnightFightingSkills, 2);
            spouse.HeroDeveloper.SetInitialSkillLevel(DefaultSkills.Leadership, 30);

            Campaign.Current.GetCampaignBehavior<IHeroCreationCampaignBehavior>().DeriveSkillsFromTraits(spouse);

            Assert.Equal(30, spouse.GetSkillValue(DefaultSkills.Leadership));
            Assert.Equal(40, spouse.GetSkillValue(DefaultSkills.Tactics));
            // Riding ends at 110, above the 100 floor the test name promises.
            Assert.Equal(110, spouse.GetSkillValue(DefaultSkills.Riding));
            Assert.Equal(70, spouse.GetSkillValue(DefaultSkills.OneHanded));
            Assert.Equal(80, spouse.GetSkillValue(DefaultSkills.Polearm));
            Assert.Equal(0, spouse.GetSkillValue(DefaultSkills.Charm));
        }
    }
}
