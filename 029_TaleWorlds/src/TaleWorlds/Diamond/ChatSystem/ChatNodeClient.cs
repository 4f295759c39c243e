/*
 * Client that runs on a chat node and links it to the chat node manager. Connect stores the
 * handler and port and starts the connection. Once the connection is up, the client logs in with a
 * ChatNodeReadyMessage that carries its node id and port. Each manager request to create or delete
 * a room, or to add or remove a user, goes to the handler, and the handler's boolean answer is
 * sent straight back in the matching response message.
 */
using System;
using Messages.FromChatNode.ToChatNodeManager;
using Messages.FromChatNodeManager.ToChatNode;
using TaleWorlds.Diamond.ClientApplication;

namespace TaleWorlds.Diamond.ChatSystem
{
    /// <summary>
    /// Basically a wrapper object for am actual diamond client
    /// </summary>
    public class ChatNodeClient : Client<ChatNodeClient>
    {
        /// <summary>
        /// Progress of the connect and login sequence: Idle after construction, Connecting in
        /// Connect, Connected and then SessionRequested once connected, and Authorized only after a
        /// successful login.
        /// </summary>
        private enum State
        {
            Idle,
            Connecting,
            Connected,
            SessionRequested,
            Authorized
        }

        private State _state = State.Connecting;

        /// <summary>
        /// Assigned by Connect; every request handler below calls it, so Connect must run before
        /// any manager request arrives.
        /// </summary>
        private IChatNodeHandler _chatNodeHandler;


        /// <summary>
        /// Port sent in the login message; the manager builds the node's websocket endpoint from
        /// the connection's address and this port.
        /// </summary>
        public int _port;
        public PeerId ChatNodeId { get; private set; }

        public ChatNodeClient(DiamondClientApplication application, IClientSessionProvider<ChatNodeClient> provider)
            : base(application, provider, false)
        {
            // Generated once per instance and reused for every login, so when this instance logs
            // in again the manager finds and removes its earlier session.
            ChatNodeId = new PeerId(Guid.NewGuid());
            _state = State.Idle;

            // The handlers are registered in the constructor, so they are in place before Connect
            // opens the connection.
            AddMessageHandler<CreateChatRoomMessage>(OnCreateRoomMessage);
            AddMessageHandler<DeleteChatRoomMessage>(OnDeleteRoomMessage);
            AddMessageHandler<AddChatRoomUserMessage>(OnAddChatRoomUserMessage);
            AddMessageHandler<RemoveChatRoomUserMessage>(OnRemoveChatRoomUserMessage);
        }

        public void Connect(IChatNodeHandler chatNodeHandler, int port)
        {
            _chatNodeHandler = chatNodeHandler;
            _port = port;
            _state = State.Connecting;
            Console.WriteLine("Connect");
            BeginConnect();
        }

        /// <summary>
        /// The response always carries the request's id, whether or not the handler succeeded, so
        /// the manager can match it to the room.
        /// </summary>
        private void OnCreateRoomMessage(CreateChatRoomMessage message)
        {
            bool successful = _chatNodeHandler.OnCreateRoomMessage(message.Id, message.Name);
            Console.WriteLine("Room Created:" + message.Name);
            CreateChatRoomResponseMessage responseMessage = new CreateChatRoomResponseMessage(successful, message.Id);
            SendMessage(responseMessage);
        }

        private void OnDeleteRoomMessage(DeleteChatRoomMessage message)
        {
            bool successful = _chatNodeHandler.OnDeleteRoomMessage(message.Id);
            Console.WriteLine("Room Deleted:" + message.Id);
            DeleteChatRoomResponseMessage responseMessage = new DeleteChatRoomResponseMessage(successful, message.Id);
            SendMessage(responseMessage);
        }

        private void OnAddChatRoomUserMessage(AddChatRoomUserMessage message)
        {
            bool successful = _chatNodeHandler.OnAddChatRoomUserMessage(message.RoomId, message.UserName);
            Console.WriteLine("User Added:" + message.UserName);
            AddChatRoomUserResponseMessage responseMessage = new AddChatRoomUserResponseMessage(successful, message.RoomId, message.UserName);
            SendMessage(responseMessage);
        }

        private void OnRemoveChatRoomUserMessage(RemoveChatRoomUserMessage message)
        {
            bool successful = _chatNodeHandler.OnRemoveChatRoomUserMessage(message.RoomId, message.UserName);
            Console.WriteLine("User Removed:" + message.UserName);
            RemoveChatRoomUserResponseMessage responseMessage = new RemoveChatRoomUserResponseMessage(successful, message.RoomId, message.UserName);
            SendMessage(responseMessage);
        }

        protected override void OnTick()
        {
        }

        /// <summary>
        /// async void: OnConnected does not wait for the login. A null or unsuccessful result
        /// leaves the state at SessionRequested.
        /// </summary>
        private async void BeginLogin()
        {
            _state = State.SessionRequested;
            LoginResult result = await Login(new ChatNodeReadyMessage(ChatNodeId, _port));
            if (result != null)
            {
                if (result.Successful)
                {
                    _state = State.Authorized;
                }
            }
        }

        /// <summary>
        /// The base handler runs first and then the login starts. The login is not awaited, so
        /// "Connected" can be printed before it finishes.
        /// </summary>
        public override void OnConnected()
        {
            base.OnConnected();
            _state = State.Connected;
            BeginLogin();
            Console.WriteLine("Connected");
        }

        public override void OnCantConnect()
        {
            base.OnCantConnect();
        }
    }
}
