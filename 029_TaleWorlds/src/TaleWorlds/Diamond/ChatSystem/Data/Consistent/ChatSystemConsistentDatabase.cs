/*
 * Internal chat system database over the consistent data store; it adds no members and only
 * forwards the application and connection to ConsistentDatabase.
 */
using TaleWorlds.Diamond.Server.Application;
using TaleWorlds.Diamond.Server.Data.Consistent;

namespace TaleWorlds.Diamond.ChatSystem.Data.Consistent
{
    internal class ChatSystemConsistentDatabase : ConsistentDatabase, IChatSystemDatabase
    {
        public ChatSystemConsistentDatabase(DiamondApplication application,
            ConsistentDataConnection consistentDataConnection)
            : base(application, consistentDataConnection)
        {

        }
    }
}
