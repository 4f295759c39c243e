/*
 * Checks two conversation flows against the game's own dialogue data. In the first, the player
 * attacks looters, talks to one and offers to take them in, and the looters join the main party.
 * In the second, a companion spoken to as the player's own man is told to leave and leaves the
 * party. The shared WillStartTalkWithOwnMan flag is set before that talk and must be cleared once
 * it ends.
 */
using Helpers;
using TaleWorlds.CampaignSystem;
using TaleWorlds.CampaignSystem.Conversation;
using Tests.CampaignSystem;
using Xunit;

namespace Tests.Sandbox
{
    public class ConversationDataTests
    {
        [Fact]
        public void AttackedBanditsOfferedToJoinFollowThePlayer()
        {
            using CampaignSession session = new CampaignSession();
            MobileParty looters = CampaignSession.Get<MobileParty>("looter_party");
            CharacterObject looter = CampaignSession.Get<CharacterObject>("looter");
            PlayerEncounter.StartPartyEncounter(PartyBase.MainParty, looters.Party);
            // The encounter context is set by hand before the conversation opens; the
            // bandit-attacked token is expected under it.
            Campaign.Current.CurrentConversationContext = ConversationContext.PartyEncounter;

            CampaignMapConversation.OpenConversation(new ConversationCharacterData(CharacterObject.PlayerCharacter, PartyBase.MainParty), new ConversationCharacterData(looter, looters.Party));
            ConversationManager conversation = Campaign.Current.ConversationManager;
            Assert.Equal("bandit_attacked", conversation.CurrentToken);
            Assert.Equal(3, conversation.CurOptions.Count);
            // Option 1 among the three is the offer to join.
            conversation.DoOption(1);

            Assert.Contains(": We will follow you.", session.Output);
            // All 8 looters move into the main party's roster, and the emptied looter party
            // becomes inactive. The encounter is then flagged to be left.
            Assert.Equal(8, MobileParty.MainParty.MemberRoster.GetTroopCount(looter));
            Assert.False(looters.IsActive);
            Assert.True(PlayerEncounter.LeaveEncounter);
            Assert.False(conversation.IsConversationInProgress);
        }

        [Fact]
        public void ACompanionAskedToLeaveLeavesTheParty()
        {
            using CampaignSession session = new CampaignSession();
            Hero borin = CampaignSession.Get<Hero>("wanderer_borin");
            // This flag marks a talk with the player's own man and is expected to be false again
            // after the conversation.
            ConversationHelper.WillStartTalkWithOwnMan = true;

            CampaignMapConversation.OpenConversation(new ConversationCharacterData(CharacterObject.PlayerCharacter, PartyBase.MainParty), new ConversationCharacterData(borin.CharacterObject, PartyBase.MainParty));
            Assert.Contains("Borin: Yes, captain?", session.Output);
            // Option 0 at Borin's answer sends him away, leaving him in no party.
            Campaign.Current.ConversationManager.DoOption(0);

            Assert.Null(borin.PartyBelongedTo);
            Assert.Contains("str_companion_left_main_party", session.Output);
            Assert.False(ConversationHelper.WillStartTalkWithOwnMan);
        }
    }
}
