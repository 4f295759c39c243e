/*
 * Gives the chat system a config database over the consistent data store under
 * IChatSystemConfigDatabase, adding nothing beyond passing the application and connection to
 * ConsistentConfigDatabase.
 */
using TaleWorlds.Diamond.Server.Application;
using TaleWorlds.Diamond.Server.Data.Consistent;

namespace TaleWorlds.Diamond.ChatSystem.Data.Consistent
{
    public class ChatSystemConsistentConfigDatabase : ConsistentConfigDatabase, IChatSystemConfigDatabase
    {
        public ChatSystemConsistentConfigDatabase(DiamondApplication application,
            ConsistentDataConnection consistentDataConnection)
            : base(application, consistentDataConnection)
        {

        }
    }
}
