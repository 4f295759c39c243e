// Stand-in for the server framework's session manager queries: its server objects, sessions and session messages tables.
using System;
using MySql.Data.MySqlClient;

namespace TaleWorlds.Diamond.Server.Data.Consistent
{
    /// <summary>
    /// One database serves every preference here, so DataSelectionPreference picks nothing.
    /// </summary>
    public class SessionManagerQueriesBase
    {
        public ConsistentDataConnection ConsistentDataConnection { get; private set; }

        public string Schema { get; private set; }

        public SessionManagerQueriesBase(ConsistentDataConnection consistentDataConnection, string schema)
        {
            ConsistentDataConnection = consistentDataConnection;
            Schema = schema;
        }

        protected MySqlCommand CreateEmptyCommand()
        {
            return ConsistentDataConnection.Connection.CreateCommand();
        }

        private MySqlCommand CreateCommand(string commandText, byte[] id)
        {
            MySqlCommand mySqlCommand = CreateEmptyCommand();
            mySqlCommand.CommandText = commandText;
            mySqlCommand.Parameters.Add("@Id", MySqlDbType.Binary).Value = id;
            return mySqlCommand;
        }

        public MySqlCommand InsertServerObject(Guid id, string type)
        {
            MySqlCommand mySqlCommand = CreateCommand("insert into " + Schema + ".sm_serverobjects (Id, Type) values(@Id, @Type);", id.ToByteArray());
            mySqlCommand.Parameters.Add("@Type", MySqlDbType.VarChar).Value = type;
            return mySqlCommand;
        }

        public MySqlCommand SelectServerObjectType(Guid id, DataSelectionPreference dataSelectionPreference)
        {
            return CreateCommand("select Type from " + Schema + ".sm_serverobjects where Id = @Id;", id.ToByteArray());
        }

        public MySqlCommand DeleteServerObject(Guid id)
        {
            return CreateCommand("delete from " + Schema + ".sm_serverobjects where Id = @Id;", id.ToByteArray());
        }

        public MySqlCommand InsertSession(SessionKey sessionKey, PeerId peerId, bool isPlayer)
        {
            MySqlCommand mySqlCommand = CreateCommand("insert into " + Schema + ".sm_serverobjects_sessions (Id, Peer_Id, Is_Player, Last_Alive) values(@Id, @PeerId, @IsPlayer, UTC_TIMESTAMP(6));", sessionKey.ToByteArray());
            mySqlCommand.Parameters.Add("@PeerId", MySqlDbType.Binary).Value = peerId.ToByteArray();
            mySqlCommand.Parameters.Add("@IsPlayer", MySqlDbType.Int32).Value = isPlayer ? 1 : 0;
            return mySqlCommand;
        }

        public MySqlCommand SelectSessionId(PeerId peerId, DataSelectionPreference dataSelectionPreference)
        {
            MySqlCommand mySqlCommand = CreateEmptyCommand();
            mySqlCommand.CommandText = "select Id from " + Schema + ".sm_serverobjects_sessions where Peer_Id = @PeerId;";
            mySqlCommand.Parameters.Add("@PeerId", MySqlDbType.Binary).Value = peerId.ToByteArray();
            return mySqlCommand;
        }

        public MySqlCommand SelectSessionPeerId(SessionKey sessionKey, DataSelectionPreference dataSelectionPreference)
        {
            return CreateCommand("select Peer_Id from " + Schema + ".sm_serverobjects_sessions where Id = @Id;", sessionKey.ToByteArray());
        }

        public MySqlCommand UpdateSessionAliveTime(SessionKey sessionKey)
        {
            return CreateCommand("update " + Schema + ".sm_serverobjects_sessions set Last_Alive = UTC_TIMESTAMP(6) where Id = @Id;", sessionKey.ToByteArray());
        }

        /// <summary>
        /// Microseconds since the session was last heard, by the database's clock.
        /// </summary>
        public MySqlCommand SelectSessionSilence(SessionKey sessionKey)
        {
            return CreateCommand("select TIMESTAMPDIFF(MICROSECOND, Last_Alive, UTC_TIMESTAMP(6)) from " + Schema + ".sm_serverobjects_sessions where Id = @Id;", sessionKey.ToByteArray());
        }

        public MySqlCommand DeleteSession(SessionKey sessionKey)
        {
            return CreateCommand("delete from " + Schema + ".sm_serverobjects_sessions where Id = @Id;", sessionKey.ToByteArray());
        }

        public MySqlCommand InsertSessionMessage(SessionKey sessionKey, string type, string data)
        {
            MySqlCommand mySqlCommand = CreateCommand("insert into " + Schema + ".sm_session_messages (Session_Id, Type, Data) values(@Id, @Type, @Data);", sessionKey.ToByteArray());
            mySqlCommand.Parameters.Add("@Type", MySqlDbType.VarChar).Value = type;
            mySqlCommand.Parameters.Add("@Data", MySqlDbType.Text).Value = data;
            return mySqlCommand;
        }

        public MySqlCommand SelectSessionMessages(SessionKey sessionKey)
        {
            return CreateCommand("select Id, Type, Data from " + Schema + ".sm_session_messages where Session_Id = @Id order by Id;", sessionKey.ToByteArray());
        }

        public MySqlCommand DeleteSessionMessagesUpTo(SessionKey sessionKey, long lastId)
        {
            MySqlCommand mySqlCommand = CreateCommand("delete from " + Schema + ".sm_session_messages where Session_Id = @Id and Id <= @LastId;", sessionKey.ToByteArray());
            mySqlCommand.Parameters.Add("@LastId", MySqlDbType.Int64).Value = lastId;
            return mySqlCommand;
        }

        public MySqlCommand DeleteSessionMessages(SessionKey sessionKey)
        {
            return CreateCommand("delete from " + Schema + ".sm_session_messages where Session_Id = @Id;", sessionKey.ToByteArray());
        }
    }
}
