// Stand-in for the server framework's client transport: the link a client's session provider makes to a server.
using System.Threading.Tasks;

namespace TaleWorlds.Diamond
{
    public interface IClientSession
    {
        void Connect();

        void SendMessage(Message message);

        Task<LoginResult> Login(LoginMessage message);

        /// <summary>
        /// Tells the server the client is alive.
        /// </summary>
        void Tick();
    }

    public interface IClientSessionProvider<T>
    {
        IClientSession CreateSession(T client);
    }
}
