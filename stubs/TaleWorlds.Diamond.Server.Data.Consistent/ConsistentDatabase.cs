// Stand-in for the server framework's databases kept in the consistent (MariaDB) database.
using TaleWorlds.Diamond.Server.Application;

namespace TaleWorlds.Diamond.Server.Data.Consistent
{
    public class ConsistentDatabase : IDatabase
    {
        public ConsistentDatabase(DiamondApplication application, ConsistentDataConnection consistentDataConnection)
        {
        }
    }

    public class ConsistentConfigDatabase : IConfigDatabase
    {
        public ConsistentConfigDatabase(DiamondApplication application, ConsistentDataConnection consistentDataConnection)
        {
        }
    }
}
