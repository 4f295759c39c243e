/*
 * Checks the volunteer production model in a sandbox session. It covers which troop each notable
 * offers and who may hold recruits. It also covers the daily chance of a new volunteer per slot
 * and how that chance changes with the player clan's fiefs, a governor's perk and the Cantons
 * policy. A day's run then confirms that notables fill their slots with only their basic
 * volunteer.
 */
using System.Linq;
using TaleWorlds.CampaignSystem;
using TaleWorlds.CampaignSystem.ComponentInterfaces;
using Tests.CampaignSystem;
using Xunit;

namespace Tests.Sandbox
{
    public class VolunteerProductionTests
    {
        [Fact]
        public void NotablesGainTheirBasicVolunteersDaily()
        {
            using CampaignSession session = new CampaignSession("Sandbox");

            session.RunHours(24);

            Hero[] notables = Hero.AllAliveHeroes.Where(hero => hero.StringId.StartsWith("notable_")).ToArray();
            // There are 8 notables; at least one slot is filled after a day, and every filled slot
            // holds that notable's basic volunteer.
            Assert.Equal(8, notables.Length);
            Assert.Contains(notables, notable => notable.VolunteerTypes.Any(volunteer => volunteer != null));
            Assert.All(notables, notable => Assert.All(notable.VolunteerTypes, volunteer => Assert.True(volunteer == null || volunteer == Campaign.Current.Models.VolunteerProductionModel.GetBasicVolunteer(notable))));
        }

        [Fact]
        public void TheDailyChanceFallsPerSlotAndRisesWithCantonsAndAGovernorsCavalryTactics()
        {
            using CampaignSession session = new CampaignSession("Sandbox");
            VolunteerProductionModel model = Campaign.Current.Models.VolunteerProductionModel;
            Hero merchant = CampaignSession.Get<Hero>("notable_merchant_town_easthaven");
            Hero mira = CampaignSession.Get<Hero>("mira");
            Settlement town = CampaignSession.Settlement("town_easthaven");

            // The player clan's fiefs score 4 (a town below 6000 prosperity with a village, a castle
            // with a village): a base of 0.7 + (1 - (4/46)^2) * 0.2, to the slot's power.
            float slotBase = 0.7f + (1f - (4f / 46f) * (4f / 46f)) * 0.2f;
            // The chance is 0.75 times the base raised to the slot index plus 1. The base is about
            // 0.8985, so slot 0 gives about 0.674 and slot 1 about 0.605.
            Assert.Equal(0.75f * slotBase, model.GetDailyVolunteerProductionProbability(merchant, 0, town), 4);
            Assert.Equal(0.75f * slotBase * slotBase, model.GetDailyVolunteerProductionProbability(merchant, 1, town), 4);
            // With a squire in slot 0 and a governor holding Cavalry Tactics, slot 0's chance for
            // the town's notable is multiplied by 1.1.
            merchant.VolunteerTypes[0] = CampaignSession.Get<CharacterObject>("squire");
            CampaignSession.Get<Hero>("spouse").SetPerkValue(DefaultPerks.Riding.CavalryTactics, true);
            town.Town.Governor = CampaignSession.Get<Hero>("spouse");
            Assert.Equal(0.75f * slotBase * 1.1f, model.GetDailyVolunteerProductionProbability(merchant, 0, town), 4);

            // Cantons in Mira's kingdom multiplies her chance by 1.2.
            mira.Clan.Kingdom.ActivePolicies.Add(DefaultPolicies.Cantons);
            Assert.Equal(0.75f * slotBase * 1.2f, model.GetDailyVolunteerProductionProbability(mira, 0, mira.CurrentSettlement), 4);
            // A hero in no settlement scores no fiefs and gets no boost: 0.75 * 0.7.
            mira.CurrentSettlement = null;
            Assert.Equal(0.525f * 1.2f, model.GetDailyVolunteerProductionProbability(mira, 0, CampaignSession.Settlement("town_westmarch")), 4);
        }

        [Fact]
        public void RuralNotablesOfACastlesVillageOfferEliteTroopsAndOnlyNotablesHoldRecruits()
        {
            using CampaignSession session = new CampaignSession("Sandbox");
            VolunteerProductionModel model = Campaign.Current.Models.VolunteerProductionModel;

            // A rural notable of a castle's village offers squires; a headman of the same village
            // and a town merchant offer recruits.
            Assert.Equal("squire", model.GetBasicVolunteer(CampaignSession.Get<Hero>("notable_ruralnotable_village_millford")).StringId);
            Assert.Equal("recruit", model.GetBasicVolunteer(CampaignSession.Get<Hero>("notable_headman_village_millford")).StringId);
            Assert.Equal("recruit", model.GetBasicVolunteer(CampaignSession.Get<Hero>("notable_merchant_town_easthaven")).StringId);
            Assert.True(model.CanHaveRecruits(CampaignSession.Get<Hero>("notable_gangleader_town_westmarch")));
            // The main hero and a wanderer cannot hold recruits, while a gang leader can.
            Assert.False(model.CanHaveRecruits(Hero.MainHero));
            Assert.False(model.CanHaveRecruits(CampaignSession.Get<Hero>("wanderer_borin")));
        }
    }
}
