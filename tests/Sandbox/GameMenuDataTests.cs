/*
 * Checks the sandbox game menus by starting encounters or activating menus directly. The tests
 * assert which options are shown, which return null for hidden options, and where selecting an
 * option leads. Between them they cover a town caught-sneaking menu, a castle entry, a bandit
 * encounter, a hideout's ambush and attack order, and the player's own village against another
 * one.
 */
using TaleWorlds.CampaignSystem;
using TaleWorlds.CampaignSystem.Actions;
using TaleWorlds.CampaignSystem.GameMenus;
using Tests.CampaignSystem;
using Xunit;

namespace Tests.Sandbox
{
    public class GameMenuDataTests
    {
        [Fact]
        public void CaughtSneakingIntoATownRaisesTheCrimeRatingAndTheFightOpensTheTownCenter()
        {
            using CampaignSession session = new CampaignSession();
            GameMenuManager menus = Campaign.Current.GameMenuManager;
            Settlement town = CampaignSession.Settlement("town_westmarch");
            PlayerEncounter.StartSettlementEncounter(MobileParty.MainParty, town);
            Assert.Equal("town", menus.CurrentMenu.StringId);
            Assert.NotNull(menus.ShowOption("show_products"));

            // Activating the caught menu directly applies its effect on entry, raising the crime
            // rating with the town's faction to 10.
            GameMenu.ActivateGameMenu("sneak_into_town_caught");

            Assert.Equal(10f, town.MapFaction.MainHeroCrimeRating);
            Assert.Equal(GameMenuOption.LeaveType.Surrender, menus.ShowOption("surrender").optionLeaveType);
            Assert.True(menus.SelectOption("fight"));
            // Fighting opens the town center mission; the mission name carries the scene's suffix.
            Assert.Equal(1, session.Count("Mission: town_westmarch_center_3"));
        }

        [Fact]
        public void AnApprovedEntryToACastleContinuesIntoTheCastle()
        {
            using CampaignSession session = new CampaignSession();
            GameMenuManager menus = Campaign.Current.GameMenuManager;

            // The approved-entry menu can be activated with no settlement encounter started, and
            // its continue option still leads to the castle menu.
            GameMenu.ActivateGameMenu("request_entry_to_castle_approved");

            Assert.Equal(GameMenuOption.LeaveType.Continue, menus.ShowOption("continue").optionLeaveType);
            Assert.True(menus.SelectOption("continue"));
            Assert.Equal("castle", menus.CurrentMenu.StringId);
        }

        [Fact]
        public void AnEncounterWithBanditsOffersNoLordToTalkToAndSendsTheTroops()
        {
            using CampaignSession session = new CampaignSession();
            GameMenuManager menus = Campaign.Current.GameMenuManager;
            MobileParty looters = CampaignSession.Get<MobileParty>("looter_party");

            PlayerEncounter.StartPartyEncounter(looters.Party, PartyBase.MainParty);

            Assert.Equal("encounter", menus.CurrentMenu.StringId);
            // Against bandits the encounter hides siege and sneak options.
            Assert.Null(menus.ShowOption("join_siege_party"));
            Assert.Null(menus.ShowOption("sneak"));
            // Selecting "win", which sends the troops, closes the menu and leaves the player's map
            // event in simulation.
            Assert.True(menus.SelectOption("win"));
            Assert.Null(menus.CurrentMenu);
            Assert.Equal(MapEventState.Simulation, MapEvent.PlayerMapEvent.State);
        }

        [Fact]
        public void TheHideoutsAmbushWaitsForNoEnemyThereAndAnAttackOrderThereLeadsToIt()
        {
            using CampaignSession session = new CampaignSession();
            GameMenuManager menus = Campaign.Current.GameMenuManager;
            Settlement hideout = CampaignSession.Settlement("hideout_forest");
            PlayerEncounter.StartSettlementEncounter(MobileParty.MainParty, hideout);
            Assert.Equal("hideout", menus.CurrentMenu.StringId);
            // The ambush option stays hidden while the looter party is still on the map.
            Assert.Null(menus.ShowOption("wait_at_ambush_spot"));

            // Once the main party destroys the looters, the ambush option becomes selectable, and
            // selecting it closes the menu.
            DestroyPartyAction.Apply(PartyBase.MainParty, CampaignSession.Get<MobileParty>("looter_party"));
            Assert.True(menus.SelectOption("wait_at_ambush_spot"));
            Assert.Null(menus.CurrentMenu);

            // A battle against the hideout itself must exist before the attack-order menu is
            // activated. Continue then returns to the hideout menu.
            StartBattleAction.Apply(PartyBase.MainParty, hideout.Party);
            GameMenu.ActivateGameMenu("join_order_attack");
            Assert.True(menus.SelectOption("continue"));
            Assert.Equal("hideout", menus.CurrentMenu.StringId);
        }

        [Fact]
        public void AVillageOfThePlayersShowsItsProductionAndRecruitsButNoTraining()
        {
            using CampaignSession session = new CampaignSession();
            GameMenuManager menus = Campaign.Current.GameMenuManager;

            PlayerEncounter.StartSettlementEncounter(MobileParty.MainParty, CampaignSession.Settlement("village_brook"));

            Assert.Equal("village", menus.CurrentMenu.StringId);
            // In the player's own village, recruiting and the production change are shown, but not
            // the bandit-training quest option.
            Assert.NotNull(menus.ShowOption("recruit_volunteers"));
            Assert.NotNull(menus.ShowOption("change_production"));
            Assert.Null(menus.ShowOption("train_peasants_against_bandits_qst"));
            // A second encounter, with a village that is not the player's, hides the production
            // change.
            PlayerEncounter.StartSettlementEncounter(MobileParty.MainParty, CampaignSession.Settlement("village_westfield"));
            Assert.Null(menus.ShowOption("change_production"));
        }
    }
}
