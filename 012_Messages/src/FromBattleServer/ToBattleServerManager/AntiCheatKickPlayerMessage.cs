/*
 * Carries a battle server's request to its manager to kick one player over anti-cheat, with both
 * values fixed when constructed.
 */
using System;
using TaleWorlds.Diamond;
using TaleWorlds.PlayerServices;

namespace Messages.FromBattleServer.ToBattleServerManager
{
	[Serializable]
    [MessageDescription("BattleServer", "BattleServerManager")]
    public class AntiCheatKickPlayerMessage : Message
    {
        public PlayerId PlayerId
        {
            get;
            private set;
        }
        public string Reason
        {
            get;
            private set;
        }
        
        public AntiCheatKickPlayerMessage(PlayerId playerId, string reason)
		{
			this.PlayerId = playerId;
            // Reason is stored as given, with no null or empty check.
            this.Reason = reason;
		}
    }
}
