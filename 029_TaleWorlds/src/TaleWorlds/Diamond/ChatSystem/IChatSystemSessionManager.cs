/*
 * Declares the asynchronous operations on chat node sessions, chat rooms and room users that this
 * session manager adds to the base ISessionManager contract. Rooms are addressed by Guid or name,
 * users by user name, and nodes by PeerId or SessionKey. Room and user progress is expressed with
 * ChatRoomState and ChatRoomUserState.
 */
using System;
using System.Threading.Tasks;

namespace TaleWorlds.Diamond.ChatSystem
{
    public interface IChatSystemSessionManager : TaleWorlds.Diamond.Server.ISessionManager
    {
        /// <summary>
        /// The two overloads find a node session either by the node's peer id or by its session
        /// key.
        /// </summary>
        Task<IChatNodeSession> GetChatNodeSession(PeerId chatNodeId);
        Task<IChatNodeSession> GetChatNodeSession(SessionKey chatNodeSessionKey);
        Task<string> GetChatNodeEndpoint(SessionKey chatNodeSessionKey);
        Task<IChatNodeSession> CheckAndCreateNewChatNodeSession(PeerId chatNodeId, string endpoint);
        Task<IChatNodeSession[]> GetChatNodeSessions();
        Task RemoveChatNodeSession(SessionKey sessionKey);
        Task<ChatRoom[]> GetChatRooms();
        Task<ChatRoom[]> GetChatRooms(SessionKey chatNodeSessionKey);
        Task<ChatRoom> GetChatRoom(Guid id);
        Task<ChatRoom> GetChatRoomByName(string name);
        Task<ChatRoom[]> GetChatRoomsByState(ChatRoomState state);
        /// <summary>
        /// Takes no id or state, and returns the created ChatRoom, so callers read its id from the
        /// result.
        /// </summary>
        Task<ChatRoom> CreateChatRoom(string name, string color);
        Task DeleteChatRoom(Guid id);
        Task SetChatRoomCreatedOnNode(SessionKey chatNodeSessionId, Guid roomId);
        Task SetChatRoomRequestedFromNode(SessionKey chatNodeSessionId, Guid roomId);
        Task SetChatRoomState(Guid id, ChatRoomState state);
        Task SetChatRoomUserState(Guid chatRoomId, string userName, ChatRoomUserState state);
        /// <summary>
        /// Acts on one user across every room rather than in a single room, unlike
        /// SetChatRoomUserState.
        /// </summary>
        Task SetUserRequestedToRemoveOnChatRooms(string userName);
        Task<ChatRoomUser[]> GetChatRoomUsers(Guid chatRoomId);
        Task<ChatRoomUser[]> GetChatRoomUsersByState(ChatRoomUserState state);
        Task AddChatRoomUser(Guid chatRoomId, string userName, string displayName);
        Task RemoveChatRoomUser(Guid chatRoomId, string userName);
    }
}
