/*
 * Reads the main party's member size limit in sessions with and without FlankCommanders. The
 * StatExplainer lines show which companions the mod counts as flank commanders and what each adds.
 * Tests change perks, skills, clan membership and party members to see how the bonuses and the
 * choice of the two commanders follow.
 */
using System.Collections.Generic;
using TaleWorlds.CampaignSystem;
using TaleWorlds.CampaignSystem.Actions;
using TaleWorlds.Core;
using Tests.CampaignSystem;
using Xunit;

namespace Tests.Models
{
    public class FlankCommandersTests
    {
        private static int SizeLimit(StatExplainer explanation = null)
        {
            return Campaign.Current.Models.PartySizeLimitModel.GetPartyMemberSizeLimit(MobileParty.MainParty.Party, explanation);
        }

        [Fact]
        public void TwoCompanionCommandersRaiseTheMainPartysSizeLimitAndNoneLeaveIt()
        {
            int unpatched;
            using (new CampaignSession())
            {
                // The baseline comes from a session without modules, disposed before the modded
                // one opens.
                unpatched = SizeLimit();
            }
            using CampaignSession session = new CampaignSession("FlankCommanders");
            Hero borin = CampaignSession.Get<Hero>("wanderer_borin");
            // The perk is set on Borin, not on the main hero, so it counts as a commander's bonus.
            borin.SetPerkValue(DefaultPerks.OneHanded.Prestige, true);

            StatExplainer explanation = new StatExplainer();
            int limit = SizeLimit(explanation);

            // 20 each, 15 per clan tier (2), Borin's perk its secondary bonus (5).
            Assert.Equal(unpatched + 55 + 50, limit);
            // The names and amounts are read from the same Add lines: Borin gets 20 + 30 + 5 = 55
            // on the right flank and Cara 50 on the left.
            Assert.Equal(new[] { "Borin Commanding Right Flank", "Cara Commanding Left Flank" }, explanation.Lines.FindAll(line => line.OperationType == StatExplainer.OperationType.Add).ConvertAll(line => line.Name));
            Assert.Equal(new[] { 55f, 50f }, explanation.Lines.FindAll(line => line.OperationType == StatExplainer.OperationType.Add).ConvertAll(line => line.Number));

            // Once both are fired, no commanders are left and the limit is back to the unpatched
            // value.
            RemoveCompanionAction.ApplyByFire(Hero.MainHero.Clan, borin);
            RemoveCompanionAction.ApplyByFire(Hero.MainHero.Clan, CampaignSession.Get<Hero>("wanderer_cara"));
            Assert.Equal(unpatched, SizeLimit());
        }

        [Fact]
        public void OnlyTheTwoStrongestCommandersCountWithTheirLeadersPerksAndTheirStewardship()
        {
            using CampaignSession session = new CampaignSession("FlankCommanders");
            Hero spouse = CampaignSession.Get<Hero>("spouse");
            // The xp for steward level 40 is added to the spouse, and the assert below checks the
            // level reached.
            AddHeroToPartyAction.Apply(spouse, MobileParty.MainParty);
            spouse.AddSkillXp(DefaultSkills.Steward, Campaign.Current.Models.CharacterDevelopmentModel.GetXpAmountForSkillLevelChange(spouse, DefaultSkills.Steward, 40));
            CampaignSession.Get<Hero>("wanderer_borin").SetPerkValue(DefaultPerks.OneHanded.Prestige, true);
            Hero.MainHero.SetPerkValue(DefaultPerks.Leadership.LeaderOfMasses, true);
            Hero.MainHero.SetPerkValue(DefaultPerks.Leadership.UltimateLeader, true);

            StatExplainer explanation = new StatExplainer();
            int limit = SizeLimit(explanation);

            // Lysa: 20 + 30 + 40 steward / 4 + 10 for the clan's one town; Borin 65; Cara (60) left out.
            Assert.Equal(40, spouse.GetSkillValue(DefaultSkills.Steward));
            // Lines[0] is the base figure the bonuses add to. Two commander lines follow, 70 and
            // 65, and Cara's 60 is not counted.
            Assert.Equal(explanation.Lines[0].Number + 70 + 65, limit);
            Assert.Equal(new[] { "Lysa Commanding Right Flank", "Borin Commanding Left Flank" }, explanation.Lines.FindAll(line => line.OperationType == StatExplainer.OperationType.Add).ConvertAll(line => line.Name));
        }

        [Fact]
        public void EachStartPatchesTheModelOnceAndAStartWithoutTheModLeavesItUnpatched()
        {
            List<int> limits = new List<int>();
            // Three sessions run one after another: two with the mod, then one with none.
            foreach (string[] modules in new[] { new[] { "FlankCommanders" }, new[] { "FlankCommanders" }, new string[0] })
            {
                using (new CampaignSession(modules))
                {
                    limits.Add(SizeLimit());
                }
            }

            // Equal limits from the two modded starts show the second start did not patch again.
            // The unmodded start is 100 lower, two commanders at 50 each.
            Assert.Equal(limits[0], limits[1]);
            Assert.Equal(limits[2] + 50 + 50, limits[0]);
        }
    }
}
