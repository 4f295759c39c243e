/*
 * Drives the sandbox battle-challenge feature through real menus and conversations. A shared
 * helper makes Veren hostile, starts his attack on the main party, opens the talk from the
 * encounter menu and refuses to surrender. Another helper first gives Veren a companion, which
 * decides whether he answers curtly or proposes a duel of champions. The tests then check the
 * resulting conversation text, the battle state, the duel mission and the duel's end menu.
 */
using System.Linq;
using TaleWorlds.CampaignSystem;
using TaleWorlds.CampaignSystem.Actions;
using TaleWorlds.CampaignSystem.Conversation;
using TaleWorlds.CampaignSystem.GameMenus;
using Tests.CampaignSystem;
using Xunit;

namespace Tests.Sandbox
{
    public class BattleChallengeTests
    {
        /// <summary>
        /// Veren, at war with the player and ill-disposed, attacks the main party; the player talks
        /// to him from the encounter menu and refuses to surrender.
        /// </summary>
        private static ConversationManager RefuseToSurrenderTo(Hero lord)
        {
            // War must be declared and the relation made negative before the encounter starts.
            // Otherwise the hostile-attacker token asserted below would not be the conversation's
            // opening state.
            DeclareWarAction.ApplyDeclareWarOverSettlement(Clan.PlayerClan, lord.Clan);
            ChangeRelationAction.ApplyPlayerRelation(lord, -10);
            PlayerEncounter.StartPartyEncounter(lord.PartyBelongedTo.Party, PartyBase.MainParty);
            Assert.True(Campaign.Current.GameMenuManager.SelectOption("talk_with_lord"));
            ConversationManager conversation = Campaign.Current.ConversationManager;
            Assert.Equal("party_encounter_lord_hostile_attacker", conversation.CurrentToken);
            // Option 0 at the hostile-attacker token is the refusal; every test here continues
            // from the state this leaves.
            conversation.DoOption(0);
            return conversation;
        }

        /// <summary>
        /// Mira joins Veren's party as his clan's companion: a champion for him.
        /// </summary>
        private static Hero VerenWithAChampion()
        {
            Hero veren = CampaignSession.Get<Hero>("veren");
            Hero mira = CampaignSession.Get<Hero>("mira");
            // Mira must belong to Veren's clan as a companion and travel in his party; only then
            // does Veren have a champion to name.
            mira.CompanionOf = veren.Clan;
            AddHeroToPartyAction.Apply(mira, veren.PartyBelongedTo);
            return veren;
        }

        [Fact]
        public void DuelLinesAndMenusAreAddedOnSessionLaunch()
        {
            using CampaignSession session = new CampaignSession("Sandbox");

            // These counts check that launching the session adds the duel lines and menus exactly
            // once: one continue option, and 14 lord challenge lines.
            Assert.Equal(1, session.Count("Menu option duel_end_menu/mno_duel_end_continue: Continue..."));
            Assert.Equal(14, Campaign.Current.ConversationManager.Sentences.Count(line => line.Id.StartsWith("lord_") && line.Id.Contains("challenge")));
            Assert.NotNull(Campaign.Current.GameMenuManager.GetGameMenu("duel_starter_menu").OnInit);
        }

        [Fact]
        public void ALordWithoutChampionsAnswersARefusalAndTheBattleWaits()
        {
            using CampaignSession session = new CampaignSession("Sandbox");

            ConversationManager conversation = RefuseToSurrenderTo(CampaignSession.Get<Hero>("veren"));

            Assert.Contains("Veren: str_comment_enemy_responds_to_player_surrender_refusal", session.Output);
            Assert.False(conversation.IsConversationInProgress);
            // With no champion, Veren speaks once and closes the conversation, and the player's
            // map event is left waiting rather than resolved.
            Assert.Equal(MapEventState.Wait, MapEvent.PlayerMapEvent.State);
        }

        [Fact]
        public void ChampionsDuelWhenBothSidesHaveCompanions()
        {
            using CampaignSession session = new CampaignSession("Sandbox");

            ConversationManager conversation = RefuseToSurrenderTo(VerenWithAChampion());
            // The player's choices list the companions in the main party, with a refusal as the
            // last line.
            Assert.Contains("Veren: Very well. I believe in doing things according to the old ways. Before our men meet, let our champions duel in honorable single combat. Mira shall fight for me. Who fights for you?", session.Output);
            Assert.Contains("  1. Borin shall meet your champion.", session.Output);
            Assert.Contains("  2. Cara shall meet your champion.", session.Output);
            Assert.Contains("  3. I have no time for such games.", session.Output);
            // Choosing a champion sets the encounter's battle-challenge flag. The starter menu is
            // activated by hand here, and its init launches the battle-terrain mission once.
            conversation.DoOption(1);

            Assert.True(PlayerEncounter.BattleChallenge);
            GameMenu.ActivateGameMenu("duel_starter_menu");
            Assert.Equal(1, session.Count("Mission: battle_terrain"));
        }

        [Fact]
        public void RefusingTheDuelOpensTheResultMenuWhichGoesBackToTheEncounter()
        {
            using CampaignSession session = new CampaignSession("Sandbox");
            ConversationManager conversation = RefuseToSurrenderTo(VerenWithAChampion());

            // The last option is the refusal, so its index is taken from the option count rather
            // than written out.
            conversation.DoOption(conversation.CurOptions.Count - 1);

            GameMenuManager menus = Campaign.Current.GameMenuManager;
            Assert.Equal("duel_end_menu", menus.CurrentMenu.StringId);
            Assert.Equal("Continue", menus.ShowOption("mno_duel_end_continue").optionLeaveType.ToString());
            Assert.True(menus.SelectOption("mno_duel_end_continue"));
            // Continue leaves the duel result menu and returns to the ordinary encounter menu.
            Assert.Equal("encounter", menus.CurrentMenu.StringId);
        }
    }
}
