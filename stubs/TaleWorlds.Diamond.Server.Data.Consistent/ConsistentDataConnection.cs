// Stand-in for the server framework's link to its consistent (MariaDB) database: one open connection, whose database is the session manager's schema.
using MySql.Data.MySqlClient;

namespace TaleWorlds.Diamond.Server.Data.Consistent
{
    public class ConsistentDataConnection
    {
        public MySqlConnection Connection { get; private set; }

        /// <summary>
        /// The schema that holds the session manager's tables.
        /// </summary>
        public string SessionManager { get; private set; }

        public ConsistentDataConnection(string connectionString)
        {
            Connection = new MySqlConnection(connectionString);
            Connection.Open();
            SessionManager = Connection.Database;
        }
    }
}
