/*
 * Tells a battle server, from its manager, that one player was kicked by anti-cheat; it carries
 * only the player's id, with no reason.
 */
using System;
using TaleWorlds.Diamond;
using TaleWorlds.PlayerServices;

namespace Messages.FromBattleServerManager.ToBattleServer
{
	[Serializable]
    [MessageDescription("BattleServerManager", "BattleServer")]
    public class PlayerKickedByAntiCheatMessage : Message
    {
        public PlayerId PlayerId
        {
            get;
            private set;
        }
        public PlayerKickedByAntiCheatMessage(PlayerId playerId)
		{
			this.PlayerId = playerId;
		}
    }
}
