/*
 * Checks the ContextualTournaments module in two ways. The first test covers a paid "host
 * tournament" option in the arena menu: it walks the option's visibility through a town outside
 * the player's holdings, too little gold, enough gold, and the state after hosting. The second
 * test fires birth events for two heroes and checks which settlements get a tournament.
 */
using System.Collections.Generic;
using TaleWorlds.CampaignSystem;
using TaleWorlds.CampaignSystem.GameMenus;
using TaleWorlds.CampaignSystem.SandBox.Source.TournamentGames;
using Xunit;

namespace Tests.CampaignSystem
{
    public class ContextualTournamentsTests
    {
        [Fact]
        public void HostingATournamentCosts2000AndHidesTheOptionThere()
        {
            using CampaignSession session = new CampaignSession("ContextualTournaments");
            Settlement town = CampaignSession.Settlement("town_easthaven");
            GameMenuManager menus = Campaign.Current.GameMenuManager;
            Assert.Contains("Loaded ContextualTournaments", session.Output);

            // In Westmarch the option stays hidden even though the hero still holds the full 30000
            // starting gold.
            MobileParty.MainParty.CurrentSettlement = CampaignSession.Settlement("town_westmarch");
            GameMenu.ActivateGameMenu("town_arena");
            Assert.Null(menus.ShowOption("host_tournament"));
            MobileParty.MainParty.CurrentSettlement = town;
            // Short of the price, the option is not offered.
            Hero.MainHero.ChangeHeroGold(1999 - 30000);
            GameMenu.ActivateGameMenu("town_arena");
            Assert.Null(menus.ShowOption("host_tournament"));
            // This restores 30000, and selecting the option then deducts 2000, leaving 28000.
            Hero.MainHero.ChangeHeroGold(30000 - 1999);
            GameMenu.ActivateGameMenu("town_arena");
            Assert.True(menus.SelectOption("host_tournament"));

            Assert.Equal(30000 - 2000, Hero.MainHero.Gold);
            Assert.IsType<FightTournamentGame>(Campaign.Current.TournamentManager.GetTournamentGame(town.Town));
            Assert.Contains("You've spent 2000 gold on hosting Tournament at Easthaven", session.Output);
            // Hosting keeps the player on the arena menu, and the option is hidden again now that
            // the town holds a tournament.
            Assert.Equal("town_arena", menus.CurrentMenu.StringId);
            Assert.Null(menus.ShowOption("host_tournament"));
        }

        [Fact]
        public void BirthInThePlayersFamilyGivesEachPlayerTownATournament()
        {
            using CampaignSession session = new CampaignSession("ContextualTournaments");
            Settlement town = CampaignSession.Settlement("town_easthaven");

            // A birth for mira calls no tournament, while a birth for the spouse does.
            CampaignEvents.OnGivenBirthEvent.Invoke(CampaignSession.Get<Hero>("mira"), new List<Hero>(), 0);
            Assert.False(town.HasTournament);
            CampaignEvents.OnGivenBirthEvent.Invoke(CampaignSession.Get<Hero>("spouse"), new List<Hero>(), 0);

            Assert.True(town.HasTournament);
            // Castles are skipped, and so is a town outside the player's holdings.
            Assert.False(CampaignSession.Settlement("castle_greyhold").HasTournament);
            Assert.False(CampaignSession.Settlement("town_westmarch").HasTournament);
            // The message is printed once, for Easthaven only.
            Assert.Equal(1, session.Count("To celebrate the birth of your child, a tournament has been called at Easthaven"));
        }
    }
}
