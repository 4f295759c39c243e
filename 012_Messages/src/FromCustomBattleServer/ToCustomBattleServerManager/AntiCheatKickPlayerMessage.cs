/*
 * Carries a custom battle server's request to its manager to kick one player over anti-cheat;
 * private setters leave both values fixed after construction.
 */
using System;
using TaleWorlds.Diamond;
using TaleWorlds.PlayerServices;

namespace Messages.FromCustomBattleServer.ToCustomBattleServerManager
{
	[Serializable]
    [MessageDescription("CustomBattleServer", "CustomBattleServerManager")]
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
            // Reason is stored as passed, unchecked.
            this.Reason = reason;
		}
    }
}
