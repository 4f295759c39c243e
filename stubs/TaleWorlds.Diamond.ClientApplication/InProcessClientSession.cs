// Stand-in for the server framework's transport: a client's link to a server in the same process, no network.
using System;
using System.Threading.Tasks;
using TaleWorlds.Diamond.Server;

namespace TaleWorlds.Diamond.ClientApplication
{
    public class InProcessClientSessionProvider<T> : IClientSessionProvider<T> where T : Client<T>
    {
        private readonly Server.Server _server;

        public InProcessClientSessionProvider(Server.Server server)
        {
            _server = server;
        }

        public IClientSession CreateSession(T client)
        {
            return new InProcessClientSession(_server, client.ReceiveMessage);
        }
    }

    public class InProcessClientSession : IClientSession, ISessionConnectionInformation
    {
        private readonly Server.Server _server;
        private readonly Action<Message> _deliver;

        public bool LoggedIn { get; internal set; }

        public PeerId PeerId { get; internal set; }

        public SessionKey SessionKey { get; internal set; }

        public InProcessClientSession(Server.Server server, Action<Message> deliver)
        {
            _server = server;
            _deliver = deliver;
        }

        public void Connect()
        {
            _server.Connect(this);
        }

        public void SendMessage(Message message)
        {
            _server.Receive(this, message, null);
        }

        public Task<LoginResult> Login(LoginMessage message)
        {
            TaskCompletionSource<LoginResult> login = new TaskCompletionSource<LoginResult>(TaskCreationOptions.RunContinuationsAsynchronously);
            _server.Receive(this, message, login);
            return login.Task;
        }

        public void Tick()
        {
            _server.Receive(this, null, null);
        }

        internal void Deliver(Message message)
        {
            _deliver(message);
        }

        public string GetAddress()
        {
            return "127.0.0.1";
        }
    }
}
