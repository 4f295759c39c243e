/*
 * Serializable message from lobby server to client, carrying a badge string array set only at
 * construction.
 */
using System;
using TaleWorlds.Diamond;

namespace Messages.FromLobbyServer.ToClient
{
	[MessageDescription("LobbyServer", "Client")]
	[Serializable]
	public class BadgeEarnedMessage : Message
	{
		public string[] Badges { get; private set; }

		public BadgeEarnedMessage(string[] badges)
		{
			// Stores the caller's array reference itself, without copying it.
			Badges = badges;
		}
	}
}
