/*
 * Stores chat-system state through a consistent data connection: chat node sessions, the chat
 * rooms assigned to them, and the users in each room. The methods build a command from either the
 * base class's SessionManagerQueries or the chat-specific query object made in the constructor,
 * run it asynchronously, and map the returned rows into ChatNodeSession, ChatRoom or ChatRoomUser
 * objects. A chat node session spans three records: a server object tagged ChatNodeSession, a
 * generic session row tied to the node's peer id, and a chat node row holding its endpoint. They
 * are inserted in that order and, after the session's messages are cleared, deleted in reverse.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Threading.Tasks;
using TaleWorlds.Diamond.Server;
using TaleWorlds.Diamond.Server.Application;
using TaleWorlds.Diamond.Server.Data.Consistent;

namespace TaleWorlds.Diamond.ChatSystem.Data.Consistent
{
  public class ChatSystemConsistentSessionManager : SessionManager, IChatSystemSessionManager
  {
    /// <summary>
    /// Built once in the constructor and used for every chat-specific command. The generic session
    /// and server-object commands go through the inherited SessionManagerQueries instead.
    /// </summary>
    private readonly ChatSystemSessionManagerQueries _chatSystemSessionManagerQueries;

    public ChatSystemSessionManagerQueries ChatSystemSessionManagerQueries => this._chatSystemSessionManagerQueries;

    public ChatSystemConsistentSessionManager(DiamondApplication application, ConsistentDataConnection consistentDataConnection)
      : base(application, consistentDataConnection)
    {
      // The chat query object gets both the connection and that connection's SessionManager, so
      // chat commands run over the same connection as the base class's session commands.
      this._chatSystemSessionManagerQueries = new ChatSystemSessionManagerQueries(consistentDataConnection, consistentDataConnection.SessionManager);
    }

    public override async Task<ISession> CheckAndGetSession(PeerId peerId, SessionKey sessionKey)
    {
      // Returns a session only when the key resolves to a chat node session and its stored peer
      // id, read with consistent preference, equals the caller's peerId. An unknown key or a
      // different peer both give null.
      ISession session = await this.GetSession(sessionKey);
      if (session != null)
      {
        PeerId storedPeerId = await session.GetPeerId(DataSelectionPreference.Consistent);
        if (storedPeerId == peerId)
          return session;
      }
      return null;
    }

    public override async Task<ISession> GetSession(SessionKey sessionKey)
    {
      Session session = null;
      // Only chat node sessions resolve here. The stored type is compared to the enum's name
      // string, the same string written by CheckAndCreateNewChatNodeSession. A missing row, or any
      // other type, leaves session null.
      object serverObjectType = await this.SessionManagerQueries.SelectServerObjectType(sessionKey.Guid, DataSelectionPreference.Consistent).ExecuteScalarAsync();
      if (serverObjectType != null && (string) serverObjectType == ServerObjectType.ChatNodeSession.ToString())
        session = new ChatNodeSession(this.Application, this, sessionKey);
      return session;
    }

    async Task<IChatNodeSession> IChatSystemSessionManager.CheckAndCreateNewChatNodeSession(
      PeerId chatNodeId,
      string endpoint)
    {
      // A fresh key is generated for each call. The three inserts are awaited one after another,
      // so the chat node row with the endpoint is written only after the server object and session
      // rows exist.
      SessionKey sessionKey = SessionKey.NewGuid();
      await this.SessionManagerQueries.InsertServerObject(sessionKey.Guid, ServerObjectType.ChatNodeSession.ToString()).ExecuteNonQueryAsync();
      await this.SessionManagerQueries.InsertSession(sessionKey, chatNodeId, false).ExecuteNonQueryAsync();
      await this._chatSystemSessionManagerQueries.InsertChatNodeSession(sessionKey, endpoint).ExecuteNonQueryAsync();
      return new ChatNodeSession(this.Application, this, chatNodeId, sessionKey);
    }

    async Task<IChatNodeSession> IChatSystemSessionManager.GetChatNodeSession(PeerId chatNodeId)
    {
      ChatNodeSession chatSession = null;
      // The session is looked up by peer id with DataSelectionPreference.Any, unlike GetSession,
      // which reads consistently. When no row comes back, null is returned; otherwise the scalar
      // is cast to a byte array to form the key.
      object sessionId = await this.SessionManagerQueries.SelectSessionId(chatNodeId, DataSelectionPreference.Any).ExecuteScalarAsync();
      if (sessionId != null)
      {
        SessionKey sessionKey = new SessionKey((byte[]) sessionId);
        chatSession = new ChatNodeSession(this.Application, this, chatNodeId, sessionKey);
      }
      return chatSession;
    }

    async Task<IChatNodeSession> IChatSystemSessionManager.GetChatNodeSession(SessionKey chatNodeSessionKey)
    {
      ChatNodeSession chatSession = null;
      // The lookup goes through the chat-specific query by session key. The resulting session is
      // built from the returned id bytes, without a peer id.
      object sessionId = await this._chatSystemSessionManagerQueries.SelectChatNodeSessionId(chatNodeSessionKey).ExecuteScalarAsync();
      if (sessionId != null)
      {
        SessionKey sessionKey = new SessionKey((byte[]) sessionId);
        chatSession = new ChatNodeSession(this.Application, this, sessionKey);
      }
      return chatSession;
    }

    async Task<IChatNodeSession[]> IChatSystemSessionManager.GetChatNodeSessions()
    {
      List<IChatNodeSession> chatSessions = new List<IChatNodeSession>();
      // Builds one ChatNodeSession per row from its Id column. With no rows, the result is an
      // empty array rather than null.
      DbDataReader selectChatSessionsReader = await this._chatSystemSessionManagerQueries.SelectChatNodeSessions().ExecuteReaderAsync();
      while (await selectChatSessionsReader.ReadAsync())
      {
        SessionKey sessionKey = new SessionKey((byte[]) selectChatSessionsReader["Id"]);
        ChatNodeSession chatNodeSession = new ChatNodeSession(this.Application, this, sessionKey);
        chatSessions.Add(chatNodeSession);
      }
      selectChatSessionsReader.Close();
      return chatSessions.ToArray();
    }

    async Task IChatSystemSessionManager.RemoveChatNodeSession(SessionKey sessionKey)
    {
      // Messages are removed first. Each later delete must report exactly one affected row or an
      // exception is thrown. A throw stops the remaining deletes, so the records for later steps
      // stay in the database.
      await this.SessionManagerQueries.DeleteSessionMessages(sessionKey).ExecuteNonQueryAsync();
      if (await this._chatSystemSessionManagerQueries.DeleteChatNodeSession(sessionKey).ExecuteNonQueryAsync() != 1)
        throw new Exception("Could not find chat node session while deleting on db");
      if (await this.SessionManagerQueries.DeleteSession(sessionKey).ExecuteNonQueryAsync() != 1)
        throw new Exception("Could not find chat node session\'s object while deleting on db");
      if (await this.SessionManagerQueries.DeleteServerObject(sessionKey.Guid).ExecuteNonQueryAsync() != 1)
        throw new Exception("Could not find chat node session\'s server object while deleting on db");
    }

    async Task<ChatRoom[]> IChatSystemSessionManager.GetChatRooms()
    {
      List<ChatRoom> chatRooms = new List<ChatRoom>();
      // Each row supplies Id and ChatNode_Session_Id as byte arrays. State is stored as the enum's
      // name and parsed back with Enum.Parse, so a name that matches no ChatRoomState member
      // throws.
      DbDataReader selectChatRoomsReader = await this._chatSystemSessionManagerQueries.SelectChatRooms().ExecuteReaderAsync();
      while (await selectChatRoomsReader.ReadAsync())
      {
        Guid id = new Guid((byte[]) selectChatRoomsReader["Id"]);
        SessionKey chatNodeSessionId = new SessionKey((byte[]) selectChatRoomsReader["ChatNode_Session_Id"]);
        string name = (string) selectChatRoomsReader["Name"];
        string stateName = (string) selectChatRoomsReader["State"];
        ChatRoomState state = (ChatRoomState) Enum.Parse(typeof (ChatRoomState), stateName);
        string color = (string) selectChatRoomsReader["Color"];
        chatRooms.Add(new ChatRoom(id, chatNodeSessionId, name, state, color));
      }
      selectChatRoomsReader.Close();
      return chatRooms.ToArray();
    }

    async Task<ChatRoom[]> IChatSystemSessionManager.GetChatRooms(SessionKey chatNodeSessionId)
    {
      List<ChatRoom> chatRooms = new List<ChatRoom>();
      // Loads every room and filters in memory by comparing node Guids; no room-level filtering
      // happens in the query.
      DbDataReader selectChatRoomsReader = await this._chatSystemSessionManagerQueries.SelectChatRooms().ExecuteReaderAsync();
      while (await selectChatRoomsReader.ReadAsync())
      {
        SessionKey roomNodeSessionId = new SessionKey((byte[]) selectChatRoomsReader["ChatNode_Session_Id"]);
        // For example, with rooms on nodes A, B and A and a request for A, the B row is skipped
        // and two rooms are returned.
        if (roomNodeSessionId.Guid != chatNodeSessionId.Guid)
          continue;
        Guid id = new Guid((byte[]) selectChatRoomsReader["Id"]);
        string name = (string) selectChatRoomsReader["Name"];
        string stateName = (string) selectChatRoomsReader["State"];
        ChatRoomState state = (ChatRoomState) Enum.Parse(typeof (ChatRoomState), stateName);
        string color = (string) selectChatRoomsReader["Color"];
        // The caller's key is stored in the room; it has the same Guid as the row's node id
        // checked above.
        chatRooms.Add(new ChatRoom(id, chatNodeSessionId, name, state, color));
      }
      selectChatRoomsReader.Close();
      return chatRooms.ToArray();
    }

    /// <summary>
    /// When no room has this id, the reader is closed and null is returned.
    /// </summary>
    async Task<ChatRoom> IChatSystemSessionManager.GetChatRoom(Guid id)
    {
      // Only the first row is read. The room's Id comes from the parameter, not from the row.
      DbDataReader selectChatRoomsReader = await this._chatSystemSessionManagerQueries.SelectChatRoom(id).ExecuteReaderAsync();
      if (!await selectChatRoomsReader.ReadAsync())
      {
        selectChatRoomsReader.Close();
        return null;
      }
      SessionKey chatNodeSessionId = new SessionKey((byte[]) selectChatRoomsReader["ChatNode_Session_Id"]);
      string name = (string) selectChatRoomsReader["Name"];
      string stateName = (string) selectChatRoomsReader["State"];
      ChatRoomState state = (ChatRoomState) Enum.Parse(typeof (ChatRoomState), stateName);
      string color = (string) selectChatRoomsReader["Color"];
      selectChatRoomsReader.Close();
      return new ChatRoom(id, chatNodeSessionId, name, state, color);
    }

    async Task<ChatRoom> IChatSystemSessionManager.GetChatRoomByName(string name)
    {
      ChatRoom room = null;
      DbDataReader reader = await this._chatSystemSessionManagerQueries.SelectChatRoomByName(name).ExecuteReaderAsync();
      // HasRows guards the single read, so an unknown name returns null. If several rooms share
      // the name, only the first row is used.
      if (reader.HasRows)
      {
        await reader.ReadAsync();
        // The name is taken from the parameter instead of the row, so the returned room carries
        // exactly the string the caller passed.
        Guid id = new Guid((byte[]) reader["Id"]);
        SessionKey chatNodeSessionId = new SessionKey((byte[]) reader["ChatNode_Session_Id"]);
        string stateName = (string) reader["State"];
        ChatRoomState state = (ChatRoomState) Enum.Parse(typeof (ChatRoomState), stateName);
        string color = (string) reader["Color"];
        room = new ChatRoom(id, chatNodeSessionId, name, state, color);
      }
      reader.Close();
      return room;
    }

    async Task<ChatRoom[]> IChatSystemSessionManager.GetChatRoomsByState(ChatRoomState state)
    {
      List<ChatRoom> chatRooms = new List<ChatRoom>();
      // The query already filters by state, so every room gets the requested state without parsing
      // the State column.
      DbDataReader selectChatRoomsReader = await this._chatSystemSessionManagerQueries.SelectChatRoomsByState(state).ExecuteReaderAsync();
      while (await selectChatRoomsReader.ReadAsync())
      {
        Guid id = new Guid((byte[]) selectChatRoomsReader["Id"]);
        SessionKey chatNodeSessionId = new SessionKey((byte[]) selectChatRoomsReader["ChatNode_Session_Id"]);
        string name = (string) selectChatRoomsReader["Name"];
        string color = (string) selectChatRoomsReader["Color"];
        chatRooms.Add(new ChatRoom(id, chatNodeSessionId, name, state, color));
      }
      selectChatRoomsReader.Close();
      return chatRooms.ToArray();
    }

    async Task<ChatRoomUser[]> IChatSystemSessionManager.GetChatRoomUsers(
      Guid chatRoomId)
    {
      List<ChatRoomUser> roomUserList = new List<ChatRoomUser>();
      // Each user's state is parsed from its stored name, like room states above. An unknown room
      // id yields an empty array.
      DbDataReader selectChatRoomPlayersReader = await this._chatSystemSessionManagerQueries.SelectChatRoomUsers(chatRoomId).ExecuteReaderAsync();
      while (await selectChatRoomPlayersReader.ReadAsync())
      {
        string userName = (string) selectChatRoomPlayersReader["User_Name"];
        string displayName = (string) selectChatRoomPlayersReader["Display_Name"];
        string stateName = (string) selectChatRoomPlayersReader["State"];
        ChatRoomUserState state = (ChatRoomUserState) Enum.Parse(typeof (ChatRoomUserState), stateName);
        roomUserList.Add(new ChatRoomUser(chatRoomId, userName, displayName, state));
      }
      selectChatRoomPlayersReader.Close();
      return roomUserList.ToArray();
    }

    async Task<ChatRoomUser[]> IChatSystemSessionManager.GetChatRoomUsersByState(
      ChatRoomUserState state)
    {
      List<ChatRoomUser> roomUserList = new List<ChatRoomUser>();
      // The query spans all rooms, so each row supplies its own ChatRoom_Id, while the state comes
      // from the parameter.
      DbDataReader selectChatRoomPlayersReader = await this._chatSystemSessionManagerQueries.SelectChatRoomsUsersByState(state).ExecuteReaderAsync();
      while (await selectChatRoomPlayersReader.ReadAsync())
      {
        string userName = (string) selectChatRoomPlayersReader["User_Name"];
        string displayName = (string) selectChatRoomPlayersReader["Display_Name"];
        Guid chatRoomId = new Guid((byte[]) selectChatRoomPlayersReader["ChatRoom_Id"]);
        roomUserList.Add(new ChatRoomUser(chatRoomId, userName, displayName, state));
      }
      selectChatRoomPlayersReader.Close();
      return roomUserList.ToArray();
    }

    async Task<ChatRoom> IChatSystemSessionManager.CreateChatRoom(
      string name,
      string color)
    {
      // A new room gets a fresh Guid, a node key of Guid.Empty because no node hosts it yet, and
      // the Created state. The object returned is the one built here, not re-read from the
      // database.
      ChatRoom chatRoom = new ChatRoom(Guid.NewGuid(), new SessionKey(Guid.Empty), name, ChatRoomState.Created, color);
      await this._chatSystemSessionManagerQueries.InsertChatRoom(chatRoom.Id, chatRoom.ChatNodeSessionId, chatRoom.Name, chatRoom.State, color).ExecuteNonQueryAsync();
      return chatRoom;
    }

    async Task IChatSystemSessionManager.DeleteChatRoom(Guid chatRoomId)
    {
      // Users are deleted before their room. Neither affected-row count is checked, so an unknown
      // room id completes without error.
      await this._chatSystemSessionManagerQueries.DeleteChatRoomUsers(chatRoomId).ExecuteNonQueryAsync();
      await this._chatSystemSessionManagerQueries.DeleteChatRoom(chatRoomId).ExecuteNonQueryAsync();
    }

    async Task IChatSystemSessionManager.SetChatRoomCreatedOnNode(
      SessionKey chatNodeSessionId,
      Guid roomId)
    {
      // The affected-row count is discarded here and in the other update methods below, so an id
      // that matches nothing passes silently.
      await this._chatSystemSessionManagerQueries.UpdateChatRoomAsCreatedOnNode(chatNodeSessionId, roomId).ExecuteNonQueryAsync();
    }

    async Task IChatSystemSessionManager.SetChatRoomRequestedFromNode(
      SessionKey chatNodeSessionId,
      Guid roomId)
    {
      await this._chatSystemSessionManagerQueries.UpdateChatRoomAsRequestedFromNode(chatNodeSessionId, roomId).ExecuteNonQueryAsync();
    }

    async Task IChatSystemSessionManager.SetChatRoomState(
      Guid chatRoomId,
      ChatRoomState state)
    {
      await this._chatSystemSessionManagerQueries.UpdateChatRoomState(chatRoomId, state).ExecuteNonQueryAsync();
    }

    async Task IChatSystemSessionManager.SetChatRoomUserState(
      Guid chatRoomId,
      string userName,
      ChatRoomUserState state)
    {
      await this._chatSystemSessionManagerQueries.UpdateChatRoomUserState(chatRoomId, userName, state).ExecuteNonQueryAsync();
    }

    async Task IChatSystemSessionManager.SetUserRequestedToRemoveOnChatRooms(string userName)
    {
      // Marks the named user RequestedRemove in every room the query matches for that name, in one
      // command.
      await this._chatSystemSessionManagerQueries.UpdateChatRoomUserStateForChatRooms(userName, ChatRoomUserState.RequestedRemove).ExecuteNonQueryAsync();
    }

    async Task IChatSystemSessionManager.AddChatRoomUser(
      Guid chatRoomId,
      string userName,
      string displayName)
    {
      // Newly added users always start in the Created state.
      await this._chatSystemSessionManagerQueries.InsertChatRoomUser(chatRoomId, userName, displayName, ChatRoomUserState.Created).ExecuteNonQueryAsync();
    }

    async Task IChatSystemSessionManager.RemoveChatRoomUser(Guid chatRoomId, string userName)
    {
      await this._chatSystemSessionManagerQueries.DeleteChatRoomUser(chatRoomId, userName).ExecuteNonQueryAsync();
    }

    async Task<string> IChatSystemSessionManager.GetChatNodeEndpoint(
      SessionKey chatNodeSessionKey)
    {
      // Convert.ToString maps a null or DBNull scalar to an empty string, so an unknown node key
      // yields an empty endpoint rather than null.
      return Convert.ToString(await this._chatSystemSessionManagerQueries.SelectChatNodeSessionEndpoint(chatNodeSessionKey).ExecuteScalarAsync());
    }
  }
}
