// Stand-in for the server framework's session kept in the consistent (MariaDB) database: each call reads or writes its rows.
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Text.Json;
using System.Threading.Tasks;
using TaleWorlds.Diamond.Server.Application;

namespace TaleWorlds.Diamond.Server.Data.Consistent
{
    public class Session : ISession
    {
        private readonly SessionManager _sessionManager;
        private readonly SessionKey _sessionKey;
        private readonly int _timeOutInSeconds;
        private PeerId? _peerId;

        public Session(DiamondApplication application, SessionManager sessionManager, PeerId peerId, SessionKey sessionKey, int timeOutInSeconds)
            : this(application, sessionManager, sessionKey, timeOutInSeconds)
        {
            _peerId = peerId;
        }

        public Session(DiamondApplication application, SessionManager sessionManager, SessionKey sessionKey, int timeOutInSeconds)
        {
            _sessionManager = sessionManager;
            _sessionKey = sessionKey;
            _timeOutInSeconds = timeOutInSeconds;
        }

        private SessionManagerQueriesBase Queries => _sessionManager.SessionManagerQueries;

        /// <summary>
        /// A session made from its key alone reads its peer from the session row; a missing row
        /// gives the empty peer id.
        /// </summary>
        public async Task<PeerId> GetPeerId(DataSelectionPreference dataSelectionPreference = DataSelectionPreference.Default)
        {
            if (_peerId == null)
            {
                object peerId = await Queries.SelectSessionPeerId(_sessionKey, dataSelectionPreference).ExecuteScalarAsync();
                return peerId == null ? default(PeerId) : new PeerId((byte[])peerId);
            }
            return _peerId.Value;
        }

        public SessionKey GetSessionKey()
        {
            return _sessionKey;
        }

        public async Task QueueMessage(Message message)
        {
            await Queries.InsertSessionMessage(_sessionKey, message.GetType().AssemblyQualifiedName, JsonSerializer.Serialize(message, message.GetType())).ExecuteNonQueryAsync();
        }

        public async Task<Message[]> TakeQueuedMessages()
        {
            List<Message> messages = new List<Message>();
            long lastId = 0;
            DbDataReader reader = await Queries.SelectSessionMessages(_sessionKey).ExecuteReaderAsync();
            while (await reader.ReadAsync())
            {
                lastId = (long)reader["Id"];
                messages.Add((Message)JsonSerializer.Deserialize((string)reader["Data"], Type.GetType((string)reader["Type"], true)));
            }
            reader.Close();
            if (messages.Count > 0)
            {
                await Queries.DeleteSessionMessagesUpTo(_sessionKey, lastId).ExecuteNonQueryAsync();
            }
            return messages.ToArray();
        }

        public async Task MarkAlive()
        {
            await Queries.UpdateSessionAliveTime(_sessionKey).ExecuteNonQueryAsync();
        }

        /// <summary>
        /// The database's clock tells how long ago the peer was last heard; a session without a
        /// row has timed out.
        /// </summary>
        public async Task<bool> GetTimedOut()
        {
            object microseconds = await Queries.SelectSessionSilence(_sessionKey).ExecuteScalarAsync();
            return microseconds == null || Convert.ToInt64(microseconds) > _timeOutInSeconds * 1000000L;
        }
    }
}
