// Stand-in for the server framework's session store kept in the consistent (MariaDB) database.
using System.Threading.Tasks;
using TaleWorlds.Diamond.Server.Application;

namespace TaleWorlds.Diamond.Server.Data.Consistent
{
    public abstract class SessionManager : ISessionManager
    {
        public DiamondApplication Application { get; private set; }

        public SessionManagerQueriesBase SessionManagerQueries { get; private set; }

        protected SessionManager(DiamondApplication application, ConsistentDataConnection consistentDataConnection)
        {
            Application = application;
            SessionManagerQueries = new SessionManagerQueriesBase(consistentDataConnection, consistentDataConnection.SessionManager);
        }

        public abstract Task<ISession> CheckAndGetSession(PeerId peerId, SessionKey sessionKey);

        public abstract Task<ISession> GetSession(SessionKey sessionKey);
    }
}
