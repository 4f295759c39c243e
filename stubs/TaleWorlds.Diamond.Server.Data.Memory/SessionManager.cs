// Stand-in for the server framework's session store kept in memory, and the memory databases beside it.
using System.Threading.Tasks;
using TaleWorlds.Diamond.Server.Application;

namespace TaleWorlds.Diamond.Server.Data.Memory
{
    public abstract class SessionManager : ISessionManager
    {
        public DiamondApplication Application { get; private set; }

        protected SessionManager(DiamondApplication application)
        {
            Application = application;
        }

        public abstract Task<ISession> CheckAndGetSession(PeerId peerId, SessionKey sessionKey);

        public abstract Task<ISession> GetSession(SessionKey sessionKey);
    }

    public class MemoryDatabase : IDatabase
    {
        public MemoryDatabase(DiamondApplication application)
        {
        }
    }

    public class MemoryConfigDatabase : IConfigDatabase
    {
        public MemoryConfigDatabase(DiamondApplication application)
        {
        }
    }
}
