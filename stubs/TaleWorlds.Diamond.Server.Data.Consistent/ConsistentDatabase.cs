// Stand-in for the server framework's databases kept in the consistent (MariaDB) database.
using TaleWorlds.Diamond.Server.Application;

namespace TaleWorlds.Diamond.Server.Data.Consistent
{
    public class ConsistentDatabase : IDatabase
    {
        public DiamondApplication Application { get; private set; }

        public ConsistentDataConnection ConsistentDataConnection { get; private set; }

        public ConsistentDatabase(DiamondApplication application, ConsistentDataConnection consistentDataConnection)
        {
            Application = application;
            ConsistentDataConnection = consistentDataConnection;
        }
    }

    public class ConsistentConfigDatabase : IConfigDatabase
    {
        public DiamondApplication Application { get; private set; }

        public ConsistentDataConnection ConsistentDataConnection { get; private set; }

        public ConsistentConfigDatabase(DiamondApplication application, ConsistentDataConnection consistentDataConnection)
        {
            Application = application;
            ConsistentDataConnection = consistentDataConnection;
        }
    }
}
