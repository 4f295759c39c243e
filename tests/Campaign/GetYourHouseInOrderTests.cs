/*
 * Checks GetYourHouseInOrder, which on an hourly tick spends a clan leader's gold on building
 * boosts for the clan's towns and castles and appoints free heroes as governors. The tests read
 * gold, BoostBuildingProcess and Governor after the first tick, and again after a governor changed
 * by hand. They also check which heroes are passed over when choosing governors.
 */
using TaleWorlds.CampaignSystem;
using TaleWorlds.CampaignSystem.Actions;
using Xunit;

namespace Tests.CampaignSystem
{
    public class GetYourHouseInOrderTests
    {
        [Fact]
        public void FirstTickFundsBuildingAndAppointsGovernorsLaterChangesChargeAgain()
        {
            using CampaignSession session = new CampaignSession("GetYourHouseInOrder");
            Town town = CampaignSession.Settlement("town_easthaven").Town;
            Town castle = CampaignSession.Settlement("castle_greyhold").Town;
            Town otherTown = CampaignSession.Settlement("town_westmarch").Town;
            Hero spouse = CampaignSession.Get<Hero>("spouse");
            Hero otherLeader = CampaignSession.Get<Hero>("veren");

            // A single hour is enough for the whole first round of spending and appointments.
            session.RunHours(1);

            // Town 10000 and castle 5000 from the leader, then 5000 more for the town's new governor.
            Assert.Equal(30000 - 20000, Hero.MainHero.Gold);
            // The town's 10000 plus the 5000 charged for its new governor together give 15000.
            Assert.Equal(15000, town.BoostBuildingProcess);
            Assert.Equal(5000, castle.BoostBuildingProcess);
            Assert.Equal(spouse, town.Governor);
            Assert.Equal(town.Settlement, spouse.CurrentSettlement);
            Assert.Null(castle.Governor);
            // The other clan's 4000 covers neither its town nor its governor, who is still appointed.
            Assert.Equal(4000, otherLeader.Gold);
            Assert.Equal(0, otherTown.BoostBuildingProcess);
            Assert.Equal(CampaignSession.Get<Hero>("mira"), otherTown.Governor);

            // A new castle governor makes the next day charge again. The castle gets 2500 from the
            // remaining 10000, so gold falls to 7500 and the castle's boost rises from 5000 to
            // 7500. The town is not charged again.
            ChangeGovernorAction.Apply(castle, CampaignSession.Get<Hero>("wanderer_borin"));
            session.RunHours(24);

            Assert.Equal(10000 - 2500, Hero.MainHero.Gold);
            Assert.Equal(7500, castle.BoostBuildingProcess);
            Assert.Equal(15000, town.BoostBuildingProcess);
        }

        [Fact]
        public void AHeroGoverningElsewhereOrHeldPrisonerIsNotAppointed()
        {
            using CampaignSession session = new CampaignSession("GetYourHouseInOrder");
            Town town = CampaignSession.Settlement("town_easthaven").Town;
            Hero spouse = CampaignSession.Get<Hero>("spouse");
            // Before the first tick, the spouse already governs Easthaven and mira is made a
            // prisoner of the main party. As a result, neither fills the castle or Westmarch.
            ChangeGovernorAction.Apply(town, spouse);
            CampaignSession.Get<Hero>("mira").PartyBelongedToAsPrisoner = PartyBase.MainParty;

            session.RunHours(1);

            Assert.Equal(spouse, town.Governor);
            Assert.Null(CampaignSession.Settlement("castle_greyhold").Town.Governor);
            Assert.Null(CampaignSession.Settlement("town_westmarch").Town.Governor);
        }
    }
}
