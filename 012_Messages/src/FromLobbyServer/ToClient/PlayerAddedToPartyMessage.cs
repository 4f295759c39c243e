/*
 * Serializable message from the lobby server to a client announcing that a player joined a party,
 * carrying their id, name and party-leader flag.
 */
using System;
using TaleWorlds.Diamond;
using TaleWorlds.PlayerServices;

namespace Messages.FromLobbyServer.ToClient
{
	[MessageDescription("LobbyServer", "Client")]
	[Serializable]
	public class PlayerAddedToPartyMessage : Message
	{
		public PlayerId PlayerId { get; private set; }

		public string PlayerName { get; private set; }

		public bool IsPartyLeader { get; private set; }

		/// <summary>
		/// The properties are set only here, because their setters are private.
		/// </summary>
		public PlayerAddedToPartyMessage(PlayerId playerId, string playerName, bool isPartyLeader)
		{
			this.PlayerId = playerId;
			this.PlayerName = playerName;
			this.IsPartyLeader = isPartyLeader;
		}
	}
}
