// Stand-in for the server framework's session store, and the stores beside it.
using System.Threading.Tasks;

namespace TaleWorlds.Diamond.Server
{
    public interface ISessionManager
    {
        Task<ISession> GetSession(SessionKey sessionKey);
    }

    public interface IDatabase
    {
    }

    public interface IConfigDatabase
    {
    }
}
