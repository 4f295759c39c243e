/*
 * Loads the Class1 module, fires the campaign events it listens to, and counts its console
 * messages to check how often each handler ran.
 */
using TaleWorlds.CampaignSystem;
using TaleWorlds.CampaignSystem.Actions;
using TaleWorlds.CampaignSystem.SandBox.Source.TournamentGames;
using Xunit;

namespace Tests.CampaignSystem
{
    public class Class1Tests
    {
        [Fact]
        public void ShowsItsMessagesOnTheEventsItListensTo()
        {
            using CampaignSession session = new CampaignSession("Class1");
            Settlement town = CampaignSession.Settlement("town_easthaven");

            // Three hourly ticks are matched below by three "HourlyTick Method" lines.
            session.RunHours(3);
            ChangeGovernorAction.Apply(town.Town, CampaignSession.Get<Hero>("spouse"));
            CampaignEvents.OnClanDestroyedEvent.Invoke(CampaignSession.Get<Clan>("other_clan"));
            // The player meets the same hero twice, but the test expects "PlayerMetCharacter" only
            // once.
            for (int i = 0; i < 2; i++)
            {
                CampaignMapConversation.OpenConversation(new ConversationCharacterData(CharacterObject.PlayerCharacter, PartyBase.MainParty), new ConversationCharacterData(CampaignSession.Get<Hero>("mira").CharacterObject));
                Campaign.Current.ConversationManager.EndConversation();
            }
            // The main party must be in the town before the arena mission opens there.
            MobileParty.MainParty.CurrentSettlement = town;
            new FightTournamentGame(town.Town).OpenMission(town, true);

            Assert.Equal(1, session.Count("Inside RegisterEvents"));
            Assert.Equal(3, session.Count("HourlyTick Method"));
            Assert.Equal(1, session.Count("GovernerChange"));
            Assert.Equal(1, session.Count("The Clan Veren was destroyed!"));
            Assert.Equal(1, session.Count("PlayerMetCharacter"));
            Assert.Equal(1, session.Count("before Mission Opened method"));
            // Checked as a substring, because the mission line carries the arena scene id after
            // the prefix.
            Assert.Contains("Mission: town_easthaven_arena_2", session.Output);
        }
    }
}
