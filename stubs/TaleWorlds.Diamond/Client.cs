// Stand-in for the server framework's client: connects through its session provider, logs in and hands what it receives to its message handlers.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading.Tasks;
using TaleWorlds.Diamond.ClientApplication;

namespace TaleWorlds.Diamond
{
    public abstract class Client<T> where T : Client<T>
    {
        private readonly IClientSession _session;
        private readonly Dictionary<Type, Action<Message>> _messageHandlers = new Dictionary<Type, Action<Message>>();
        private readonly ConcurrentQueue<Message> _receivedMessages = new ConcurrentQueue<Message>();
        private bool _connectRequested;

        public bool IsConnected { get; private set; }

        protected Client(DiamondClientApplication application, IClientSessionProvider<T> sessionProvider, bool autoReconnect)
        {
            _session = sessionProvider.CreateSession((T)this);
        }

        protected void AddMessageHandler<TMessage>(Action<TMessage> messageHandler) where TMessage : Message
        {
            _messageHandlers[typeof(TMessage)] = message => messageHandler((TMessage)message);
        }

        /// <summary>
        /// The connection is made on the next tick, which calls OnConnected.
        /// </summary>
        protected void BeginConnect()
        {
            _connectRequested = true;
        }

        protected void SendMessage(Message message)
        {
            _session.SendMessage(message);
        }

        protected Task<LoginResult> Login(LoginMessage message)
        {
            return _session.Login(message);
        }

        internal void ReceiveMessage(Message message)
        {
            _receivedMessages.Enqueue(message);
        }

        /// <summary>
        /// The host ticks the client: it connects when asked, handles what the server sent and tells
        /// the server it is alive.
        /// </summary>
        public void Tick()
        {
            if (_connectRequested)
            {
                _connectRequested = false;
                _session.Connect();
                OnConnected();
            }
            while (_receivedMessages.TryDequeue(out Message message))
            {
                if (_messageHandlers.TryGetValue(message.GetType(), out Action<Message> messageHandler))
                {
                    messageHandler(message);
                }
            }
            if (IsConnected)
            {
                _session.Tick();
            }
            OnTick();
        }

        protected abstract void OnTick();

        public virtual void OnConnected()
        {
            IsConnected = true;
        }

        public virtual void OnCantConnect()
        {
        }
    }
}
