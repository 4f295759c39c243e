/*
 * Server side of the chat node protocol, run by the chat node manager. A chat node logs in with a
 * ChatNodeReadyMessage. Any earlier session for the same peer is removed, and a new one is created
 * with a websocket endpoint built from the node's address and the port it reported. After that,
 * the node's replies to room and user requests update state in the shared session manager, which
 * the room, user and alive-detector services also read and write.
 */
using System;
using System.Threading.Tasks;
using Messages.FromChatNode.ToChatNodeManager;
using TaleWorlds.Diamond.Server;
using TaleWorlds.Diamond.Server.Application;
using TaleWorlds.Localization;

namespace TaleWorlds.Diamond.ChatSystem
{
    class ChatNodeManager : ChatSystemServer
    {
        public ChatNodeManager(DiamondApplication application, IChatSystemDatabase database, IChatSystemConfigDatabase configDatabase, IChatSystemSessionManager sessionManager)
            : base(application, database, configDatabase, sessionManager)
        {
            // Both constructors register the response handlers, so replies are handled whichever
            // constructor is used.
            InitializeMessageHandlers();
        }

        public ChatNodeManager(DiamondApplication application)
            : base(application)
        {
            InitializeMessageHandlers();
        }


        private void InitializeMessageHandlers()
        {
            AddMessageHandler<CreateChatRoomResponseMessage>(OnCreateChatRoomResponseMessage);
            AddMessageHandler<AddChatRoomUserResponseMessage>(OnAddChatRoomUserResponseMessage);
            AddMessageHandler<RemoveChatRoomUserResponseMessage>(OnRemoveChatRoomUserResponseMessage);
            AddMessageHandler<DeleteChatRoomResponseMessage>(OnDeleteChatRoomResponseMessage);
        }

        private async Task<HandlerResult> OnCreateChatRoomResponseMessage(ISession session, CreateChatRoomResponseMessage message)
        {
            // Sessions on this server come from ValidateAndGetSession, which looks them up as chat
            // node sessions, and this cast relies on that.
            IChatNodeSession chatNodeSession = (IChatNodeSession)session;
            // On false, the room keeps the state it was given when it was requested from the node.
            if (message.Result)
            {
                // Ties the room to the replying node's session key, which later delete and user
                // requests use to reach that node.
                await SessionManager.SetChatRoomCreatedOnNode(chatNodeSession.GetSessionKey(), message.Id);
            }
            return HandlerResult.CreateSuccessful();
        }

        private async Task<HandlerResult> OnDeleteChatRoomResponseMessage(ISession session, DeleteChatRoomResponseMessage message)
        {
            // The room is marked deleted on the node without checking message.Result.
            await SessionManager.SetChatRoomState(message.Id, ChatRoomState.DeletedOnNode);
            return HandlerResult.CreateSuccessful();
        }

        private async Task<HandlerResult> OnAddChatRoomUserResponseMessage(ISession session, AddChatRoomUserResponseMessage message)
        {
            IChatNodeSession chatNodeSession = (IChatNodeSession)session;
            // The user is marked added only when the node reports success.
            if (message.Result)
            {
                await SessionManager.SetChatRoomUserState(message.RoomId, message.UserName, ChatRoomUserState.AddedOnNode);
            }
            return HandlerResult.CreateSuccessful();
        }

        private async Task<HandlerResult> OnRemoveChatRoomUserResponseMessage(ISession session, RemoveChatRoomUserResponseMessage message)
        {
            IChatNodeSession chatNodeSession = (IChatNodeSession)session;
            if (message.Result)
            {
                // A successful removal deletes the user record outright instead of changing its
                // state.
                await SessionManager.RemoveChatRoomUser(message.RoomId, message.UserName);
            }
            return HandlerResult.CreateSuccessful();
        }

        public override async Task<ISession> ValidateAndGetSession(SessionCredentials sessionCredentials, ISessionConnectionInformation connectionInformation)
        {
            // The session is found by the credentials' peer id alone.
            return await SessionManager.GetChatNodeSession(sessionCredentials.PeerId);
        }

        protected override async Task<LoginResult> OnLogin(PeerId peerId, LoginMessage message, ISessionConnectionInformation connectionInformation)
        {
            ChatNodeReadyMessage readyMessage = (ChatNodeReadyMessage)message;
            // Any earlier session for the same peer is removed before a new one is made, so a node
            // that logs in again replaces its old session.
            IChatNodeSession oldSession = await SessionManager.GetChatNodeSession(peerId);
            if (oldSession != null)
            {
                SessionKey sessionKey = oldSession.GetSessionKey();
                await SessionManager.RemoveChatNodeSession(sessionKey);
            }

            string endpoint = string.Format("ws://{0}:{1}/ws", connectionInformation.GetAddress(), readyMessage.Port);
            // If this returns null, the login fails with a generic "Failed" text.
            IChatNodeSession chatNodeSession = await SessionManager.CheckAndCreateNewChatNodeSession(peerId, endpoint);
            if (chatNodeSession != null)
            {
                SessionKey sessionKey = chatNodeSession.GetSessionKey();
                return new LoginResult(peerId, sessionKey);
            }

            return new LoginResult(new TextObject("{=*}Failed"));
        }
    }
}
