/*
 * Checks the sandbox child conversations by opening talks between the player and a child hero and
 * stepping through the options. Placeholders such as {STR_SALUTATION} appear unresolved in the
 * session output, so the asserts match them literally. Where the child is, at large, in another
 * settlement or held prisoner, decides which branch opens. A talk with an adult hero must not open
 * any child lines.
 */
using TaleWorlds.CampaignSystem;
using TaleWorlds.CampaignSystem.Actions;
using TaleWorlds.CampaignSystem.Conversation;
using Tests.CampaignSystem;
using Xunit;

namespace Tests.Sandbox
{
    public class ChildManagementTests
    {
        private static ConversationManager TalkTo(Hero hero)
        {
            // The player speaks with the main party; the other side is given only the hero's
            // character, with no party.
            CampaignMapConversation.OpenConversation(new ConversationCharacterData(CharacterObject.PlayerCharacter, PartyBase.MainParty), new ConversationCharacterData(hero.CharacterObject));
            return Campaign.Current.ConversationManager;
        }

        [Fact]
        public void TheChildChatsAndSaysTheRhyme()
        {
            using CampaignSession session = new CampaignSession("Sandbox");

            ConversationManager conversation = TalkTo(CampaignSession.Get<Hero>("child"));
            Assert.Contains("Ela: Yes, {STR_SALUTATION}.", session.Output);
            Assert.Equal(2, conversation.CurOptions.Count);
            // Option 0 at each step follows the rhyme: the greeting, then "Come again another
            // day", then the child's wish to play. The last step ends the conversation with the
            // child's cheer.
            conversation.DoOption(0);

            Assert.Contains("\"Come again another day.\"", session.Output);
            conversation.DoOption(0);
            Assert.Contains("Ela: \"Ela wants to play!\"", session.Output);
            conversation.DoOption(0);
            Assert.Contains("Ela: Yay, {STR_SALUTATION}!", session.Output);
            Assert.False(conversation.IsConversationInProgress);
        }

        [Fact]
        public void TheChildIsSentToTheClansTownWhenElsewhere()
        {
            using CampaignSession session = new CampaignSession("Sandbox");
            Hero child = CampaignSession.Get<Hero>("child");
            // The child is moved into a castle, so the talk offers sending her to the clan's town,
            // Easthaven, as its second option.
            EnterSettlementAction.ApplyForCharacterOnly(child, CampaignSession.Settlement("castle_greyhold"));

            ConversationManager conversation = TalkTo(child);
            Assert.Contains("  2. You will stay in Easthaven for a while.", session.Output);
            conversation.DoOption(1);

            Assert.Equal(CampaignSession.Settlement("town_easthaven"), child.CurrentSettlement);
            Assert.Contains("Ela: Alright, {STR_SALUTATION}!", session.Output);
        }

        [Fact]
        public void APrisonerChildAsksToBeFreedAndAnAdultIsNoChildOfTheConversation()
        {
            using CampaignSession session = new CampaignSession("Sandbox");
            Hero child = CampaignSession.Get<Hero>("child");
            // Held prisoner in a town, the child opens with a plea to be freed instead of the
            // usual greeting.
            TakePrisonerAction.Apply(CampaignSession.Settlement("town_westmarch").Party, child);

            TalkTo(child);
            Assert.Contains("Ela: When will you get me out of here, {STR_SALUTATION}?", session.Output);
            Campaign.Current.ConversationManager.DoOption(0);

            TalkTo(CampaignSession.Get<Hero>("spouse"));
            // The spouse is an adult, so none of the child's "Yes," greeting may appear for her.
            Assert.DoesNotContain("Lysa: Yes,", session.Output);
        }
    }
}
