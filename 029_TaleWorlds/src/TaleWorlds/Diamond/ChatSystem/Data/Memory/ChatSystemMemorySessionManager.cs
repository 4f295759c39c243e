/*
 * Keeps chat node sessions, chat rooms and room memberships in in-process dictionaries and lists,
 * and answers every interface call synchronously with an already completed task. Each new chat
 * node session is filed under one fresh key in both the node map and the general session map, so
 * the base session lookups find it too. A room starts in Created state and is tied to a node when
 * requested from it, then marked CreatedOnNode; that confirming call requires the earlier
 * assignment. Users join rooms by room id and user name.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using TaleWorlds.Diamond.Server;
using TaleWorlds.Diamond.Server.Application;
using TaleWorlds.Diamond.Server.Data.Memory;

namespace TaleWorlds.Diamond.ChatSystem.Data.Memory
{
    public class ChatSystemMemorySessionManager : SessionManager, IChatSystemSessionManager
    {
        /// <summary>
        /// Every session by key; chat node sessions sit here as well as in _chatNodeSessions, and
        /// both maps are updated together on create and remove.
        /// </summary>
        private Dictionary<SessionKey, Session> _sessions;
        private Dictionary<SessionKey, ChatNodeSession> _chatNodeSessions;
        private List<ChatRoom> _chatRooms;
        private List<ChatRoomUser> _chatRoomUsers;
        public ChatSystemMemorySessionManager(DiamondApplication application) : base(application)
        {
            _sessions = new Dictionary<SessionKey, Session>();
            _chatNodeSessions = new Dictionary<SessionKey, ChatNodeSession>();
            _chatRooms = new List<ChatRoom>();
            _chatRoomUsers = new List<ChatRoomUser>();
        }

        Task<IChatNodeSession> IChatSystemSessionManager.CheckAndCreateNewChatNodeSession(PeerId chatNodeId, string endpoint)
        {
            // A fresh key per call; nothing searches by peer id here, so one chat node can end up
            // with several sessions.
            var newSessionKey = SessionKey.NewGuid();
            var newChatNodeSession = new ChatNodeSession(Application, chatNodeId, newSessionKey, endpoint);
            _chatNodeSessions.Add(newSessionKey, newChatNodeSession);
            _sessions.Add(newSessionKey, newChatNodeSession);
            return Task.FromResult((IChatNodeSession)newChatNodeSession);
        }

        Task<IChatNodeSession[]> IChatSystemSessionManager.GetChatNodeSessions()
        {
            return Task.FromResult(_chatNodeSessions.Values.OfType<IChatNodeSession>().ToArray());
        }

        Task IChatSystemSessionManager.RemoveChatNodeSession(SessionKey sessionKey)
        {
            // An unknown key falls through and still completes without error.
            if (_chatNodeSessions.TryGetValue(sessionKey, out var chatNodeSession))
            {
                _chatNodeSessions.Remove(sessionKey);
                _sessions.Remove(sessionKey);
            }

            return Task.FromResult(0);
        }

        Task<IChatNodeSession> IChatSystemSessionManager.GetChatNodeSession(PeerId chatNodeId)
        {
            IChatNodeSession result = null;
            // Linear scan that blocks on each session's peer id task; the first match wins, and
            // null comes back when none matches.
            foreach (var chatNodeSession in _chatNodeSessions.Values)
            {
                var task = chatNodeSession.GetPeerId();
                task.Wait();
                if (task.Result == chatNodeId)
                {
                    result = chatNodeSession;
                    break;
                }
            }

            return Task.FromResult(result);
        }

        Task<IChatNodeSession> IChatSystemSessionManager.GetChatNodeSession(SessionKey chatNodeSessionKey)
        {
            // On a miss TryGetValue leaves the out value null, so the caller gets a null session.
            _chatNodeSessions.TryGetValue(chatNodeSessionKey, out ChatNodeSession chatNodeSession);
            return Task.FromResult((IChatNodeSession)chatNodeSession);
        }

        public override Task<ISession> CheckAndGetSession(PeerId peerId, SessionKey sessionKey)
        {
            // The peer id is not compared; only the key decides, and an unknown key yields null.
            if (_sessions.ContainsKey(sessionKey))
            {
                return Task.FromResult((ISession)_sessions[sessionKey]);
            }

            return Task.FromResult((ISession)null);
        }

        public override Task<ISession> GetSession(SessionKey sessionKey)
        {
            if (_sessions.ContainsKey(sessionKey))
            {
                return Task.FromResult((ISession)_sessions[sessionKey]);
            }

            return Task.FromResult((ISession)null);
        }

        Task<ChatRoom[]> IChatSystemSessionManager.GetChatRooms()
        {
            return Task.FromResult(_chatRooms.ToArray());
        }

        Task<ChatRoom[]> IChatSystemSessionManager.GetChatRooms(SessionKey chatNodeSessionId)
        {
            return Task.FromResult(_chatRooms.Where(room => room.ChatNodeSessionId == chatNodeSessionId).ToArray());
        }

        Task<ChatRoom> IChatSystemSessionManager.GetChatRoom(System.Guid id)
        {
            // Single throws InvalidOperationException when no room or more than one room has the
            // id; the name lookup below behaves the same, and CreateChatRoom does not reject
            // duplicate names.
            return Task.FromResult(_chatRooms.Single(room => room.Id == id));
        }

        Task<ChatRoom> IChatSystemSessionManager.GetChatRoomByName(string name)
        {
            return Task.FromResult(_chatRooms.Single(room => room.Name == name));
        }

        Task<ChatRoom[]> IChatSystemSessionManager.GetChatRoomsByState(ChatRoomState state)
        {
            return Task.FromResult(_chatRooms.Where(chatRoom => chatRoom.State == state).ToArray());
        }

        Task<ChatRoom> IChatSystemSessionManager.CreateChatRoom(string name, string color)
        {
            // The room's node key is built from Guid.Empty until SetChatRoomRequestedFromNode
            // replaces it with the chosen node's key.
            var newRoom = new ChatRoom(System.Guid.NewGuid(), new SessionKey(System.Guid.Empty), name,
                ChatRoomState.Created, color);
            _chatRooms.Add(newRoom);
            return Task.FromResult(newRoom);
        }

        Task IChatSystemSessionManager.DeleteChatRoom(System.Guid id)
        {
            // Memberships go first, then the room; an id with no room removes nothing and still
            // completes.
            _chatRoomUsers.RemoveAll(user => user.ChatRoomId == id);
            _chatRooms.RemoveAll(room => room.Id == id);
            return Task.FromResult(0);
        }

        Task IChatSystemSessionManager.SetChatRoomCreatedOnNode(SessionKey chatNodeSessionId, System.Guid roomId)
        {
            // Matches only a room already assigned to this node through
            // SetChatRoomRequestedFromNode; otherwise Single throws.
            var room = _chatRooms.Single(item => item.ChatNodeSessionId == chatNodeSessionId && item.Id == roomId);
            room.State = ChatRoomState.CreatedOnNode;
            return Task.FromResult(0);
        }

        Task IChatSystemSessionManager.SetChatRoomRequestedFromNode(SessionKey chatNodeSessionId, System.Guid roomId)
        {
            // Finds the room by id alone and sets it to RequestedNodeToCreate with the given node,
            // whatever node or state it had before.
            var room = _chatRooms.Single(item => item.Id == roomId);
            room.State = ChatRoomState.RequestedNodeToCreate;
            room.ChatNodeSessionId = chatNodeSessionId;
            return Task.FromResult(0);
        }

        Task IChatSystemSessionManager.SetChatRoomState(System.Guid id, ChatRoomState state)
        {
            var room = _chatRooms.Single(item => item.Id == id);
            room.State = state;
            return Task.FromResult(0);
        }

        Task IChatSystemSessionManager.SetChatRoomUserState(System.Guid chatRoomId, string userName,ChatRoomUserState state)
        {
            // AddChatRoomUser does not reject repeats, so a duplicated room and user name pair
            // makes Single throw here, as does a missing one.
            var roomPlayer = _chatRoomUsers.Single(player => player.ChatRoomId == chatRoomId && player.UserName == userName);
            roomPlayer.State = state;
            return Task.FromResult(0);
        }

        Task IChatSystemSessionManager.SetUserRequestedToRemoveOnChatRooms(string userName)
        {
            // Sets every membership of the user across all rooms; the list itself is not changed,
            // so the enumeration is unaffected.
            foreach (var roomPlayer in _chatRoomUsers.Where(player => player.UserName == userName))
            {
                roomPlayer.State = ChatRoomUserState.RequestedRemove;
            }
            return Task.FromResult(0);
        }

        Task<ChatRoomUser[]> IChatSystemSessionManager.GetChatRoomUsers(System.Guid chatRoomId)
        {
            return Task.FromResult(_chatRoomUsers.Where(player => player.ChatRoomId == chatRoomId).ToArray());
        }

        Task<ChatRoomUser[]> IChatSystemSessionManager.GetChatRoomUsersByState(ChatRoomUserState state)
        {
            return Task.FromResult(_chatRoomUsers.Where(player => player.State == state).ToArray());
        }

        Task IChatSystemSessionManager.AddChatRoomUser(System.Guid chatRoomId, string userName, string displayName)
        {
            // Neither the room's existence nor an existing membership is checked; new memberships
            // start as Created.
            var newRoomPlayer = new ChatRoomUser(chatRoomId, userName, displayName, ChatRoomUserState.Created);
            _chatRoomUsers.Add(newRoomPlayer);
            return Task.FromResult(0);
        }

        Task IChatSystemSessionManager.RemoveChatRoomUser(System.Guid chatRoomId, string userName)
        {
            _chatRoomUsers.RemoveAll(user =>
                user.ChatRoomId == chatRoomId && user.UserName == userName);
            return Task.FromResult(0);
        }

        Task<string> IChatSystemSessionManager.GetChatNodeEndpoint(SessionKey chatNodeSessionKey)
        {
            // Scans the key and value pairs; unlike GetChatNodeSession by key, a missing key
            // throws instead of giving null.
            return Task.FromResult(_chatNodeSessions.Single(q => q.Key == chatNodeSessionKey).Value.Endpoint);
        }
    }
}
