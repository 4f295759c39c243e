/*
 * A client sends this to the lobby server to suggest inviting one player to a party; the id is
 * read-only after construction.
 */
using System;
using TaleWorlds.Diamond;
using TaleWorlds.PlayerServices;

namespace Messages.FromClient.ToLobbyServer
{
	[Serializable]
    [MessageDescription("Client", "LobbyServer")]
    public class SuggestPartyInvitationMessage : Message
    {
		public PlayerId SuggestedPlayerId { get; }
        
        public SuggestPartyInvitationMessage(PlayerId suggestedPlayerId)
		{
			SuggestedPlayerId = suggestedPlayerId;
		}
    }
}
