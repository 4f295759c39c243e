// Stand-in for the server framework's server: logs peers in, hands their messages to its handlers and sends their sessions' queued messages.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading.Tasks;
using TaleWorlds.Diamond.ClientApplication;
using TaleWorlds.Diamond.Server.Application;

namespace TaleWorlds.Diamond.Server
{
    public abstract class Server
    {
        private readonly Dictionary<Type, Func<ISession, Message, Task<HandlerResult>>> _messageHandlers = new Dictionary<Type, Func<ISession, Message, Task<HandlerResult>>>();
        private readonly List<InProcessClientSession> _peers = new List<InProcessClientSession>();
        private readonly ConcurrentQueue<(InProcessClientSession Peer, Message Message, TaskCompletionSource<LoginResult> Login)> _received = new ConcurrentQueue<(InProcessClientSession, Message, TaskCompletionSource<LoginResult>)>();

        public IDatabase Database { get; private set; }

        public IConfigDatabase ConfigDatabase { get; private set; }

        public ISessionManager SessionManager { get; private set; }

        protected Server()
        {
        }

        protected Server(DiamondApplication application)
            : this(application, application.Database, application.ConfigDatabase, application.SessionManager)
        {
        }

        protected Server(DiamondApplication application, IDatabase database, IConfigDatabase configDatabase, ISessionManager sessionManager)
        {
            Database = database;
            ConfigDatabase = configDatabase;
            SessionManager = sessionManager;
        }

        protected void AddMessageHandler<T>(Func<ISession, T, Task<HandlerResult>> messageHandler) where T : Message
        {
            _messageHandlers[typeof(T)] = (session, message) => messageHandler(session, (T)message);
        }

        public abstract Task<ISession> ValidateAndGetSession(SessionCredentials sessionCredentials, ISessionConnectionInformation connectionInformation);

        protected abstract Task<LoginResult> OnLogin(PeerId peerId, LoginMessage message, ISessionConnectionInformation connectionInformation);

        internal void Connect(InProcessClientSession peer)
        {
            if (!_peers.Contains(peer))
            {
                _peers.Add(peer);
            }
        }

        /// <summary>
        /// A message, a login (with its result to complete) or, with neither, a sign of life.
        /// </summary>
        internal void Receive(InProcessClientSession peer, Message message, TaskCompletionSource<LoginResult> login)
        {
            _received.Enqueue((peer, message, login));
        }

        public async Task Tick()
        {
            while (_received.TryDequeue(out var received))
            {
                InProcessClientSession peer = received.Peer;
                if (received.Login != null)
                {
                    LoginMessage loginMessage = (LoginMessage)received.Message;
                    LoginResult result = await OnLogin(loginMessage.PeerId, loginMessage, peer);
                    if (result.Successful)
                    {
                        peer.PeerId = result.PeerId;
                        peer.SessionKey = result.SessionKey;
                        peer.LoggedIn = true;
                    }
                    received.Login.SetResult(result);
                    continue;
                }
                if (!peer.LoggedIn)
                {
                    continue;
                }
                // A peer whose session is gone is no longer heard.
                ISession session = await ValidateAndGetSession(new SessionCredentials(peer.PeerId, peer.SessionKey), peer);
                if (session == null)
                {
                    continue;
                }
                await session.MarkAlive();
                if (received.Message != null && _messageHandlers.TryGetValue(received.Message.GetType(), out var messageHandler))
                {
                    await messageHandler(session, received.Message);
                }
            }
            foreach (InProcessClientSession peer in _peers)
            {
                ISession session = peer.LoggedIn ? await SessionManager.GetSession(peer.SessionKey) : null;
                if (session != null)
                {
                    foreach (Message message in await session.TakeQueuedMessages())
                    {
                        peer.Deliver(message);
                    }
                }
            }
        }
    }
}
