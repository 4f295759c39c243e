/*
 * Checks how the party upgrader turns troops with enough XP into their upgraded type. Each upgrade
 * costs the leader gold, and the extra wage must fit the party's payment limit. An upgrade that
 * needs an item uses one from the party's item roster. Each case starts from a fresh session so
 * that gold, wages and rosters do not carry over.
 */
using TaleWorlds.CampaignSystem;
using TaleWorlds.CampaignSystem.Party;
using Tests.CampaignSystem;
using Xunit;

namespace Tests.Sandbox
{
    public class PartyUpgraderTests
    {
        private static TroopRoster Members
        {
            get { return MobileParty.MainParty.MemberRoster; }
        }

        private static CharacterObject Troop(string id)
        {
            return CampaignSession.Get<CharacterObject>(id);
        }

        [Fact]
        public void TheMainPartysDailyTickUpgradesItsReadyTroopsButTheWounded()
        {
            using CampaignSession session = new CampaignSession("Sandbox");
            // 20 recruits with the XP of 20 upgrades (200 each), 5 of them wounded.
            Members.AddToCounts(Troop("recruit"), 0, false, 5, 20 * 200);

            session.RunHours(24);

            // The 5 wounded recruits are not upgraded. The other 15 join the 10 footmen the party
            // already had, costing 40 gold each.
            Assert.Equal(5, Members.GetTroopCount(Troop("recruit")));
            Assert.Equal(10 + 15, Members.GetTroopCount(Troop("footman")));
            Assert.Equal(30000 - 15 * 40, Hero.MainHero.Gold);
        }

        [Fact]
        public void UpgradesStayWithinTheWageLimitTheLeadersGoldAndTheItemsAtHand()
        {
            using (new CampaignSession())
            {
                Members.AddToCounts(Troop("recruit"), 0, false, 0, 20 * 200);
                // Room for 10 more in wages: a footman earns 2 more than a recruit.
                MobileParty.MainParty.PaymentLimit = MobileParty.MainParty.TotalWage + 10;
                new PartyUpgrader().UpgradeReadyTroops(PartyBase.MainParty);
                // Ten gold of wage room at 2 more per footman allows 5 upgrades, so 15 of the 20
                // recruits remain.
                Assert.Equal(15, Members.GetTroopCount(Troop("recruit")));
            }
            using (new CampaignSession())
            {
                Members.AddToCounts(Troop("recruit"), 0, false, 0, 20 * 200);
                // Gold is set to exactly 100. At 40 per upgrade only 2 upgrades fit, leaving 18
                // recruits and 20 gold.
                Hero.MainHero.ChangeHeroGold(100 - Hero.MainHero.Gold);
                new PartyUpgrader().UpgradeReadyTroops(PartyBase.MainParty);
                Assert.Equal(18, Members.GetTroopCount(Troop("recruit")));
                Assert.Equal(100 - 2 * 40, Hero.MainHero.Gold);
            }
            using (new CampaignSession())
            {
                // Squires become knights, who need a horse each; the party has 4.
                Members.AddToCounts(Troop("squire"), 5, false, 0, 5 * 400);
                new PartyUpgrader().UpgradeReadyTroops(PartyBase.MainParty);
                // Four horses allow four knights; the fifth squire waits, and the used horses
                // empty the item roster.
                Assert.Equal(4, Members.GetTroopCount(Troop("knight")));
                Assert.Equal(1, Members.GetTroopCount(Troop("squire")));
                Assert.Empty(MobileParty.MainParty.ItemRoster);
            }
        }
    }
}
