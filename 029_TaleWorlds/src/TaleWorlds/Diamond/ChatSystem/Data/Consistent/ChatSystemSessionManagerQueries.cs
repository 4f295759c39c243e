/*
 * Builds parameterized MySQL commands for the chat system's persistent state: chat node sessions,
 * chat rooms and the users in each room. Every method gets a blank command from
 * CreateEmptyCommand, writes SQL that names tables under the configured Schema, binds values as
 * parameters and returns the command unexecuted, so the caller runs it and reads any results. Guid
 * and SessionKey ids are bound as binary via ToByteArray, and states as varchar. Rooms point to a
 * chat node session through ChatNode_Session_Id, and room users point to a room through
 * ChatRoom_Id.
 */
using System;
using MySql.Data.MySqlClient;
using TaleWorlds.Diamond.Server.Data.Consistent;

namespace TaleWorlds.Diamond.ChatSystem.Data.Consistent
{
    /// <summary>
    /// Schema is passed through to the base class, and every query here prefixes its table names
    /// with it.
    /// </summary>
    public class ChatSystemSessionManagerQueries : SessionManagerQueriesBase
    {
        public ChatSystemSessionManagerQueries(ConsistentDataConnection consistentDataConnection, string schema) : base(consistentDataConnection, schema)
        {
        }

        public MySqlCommand InsertChatNodeSession(SessionKey id, string endpoint)
        {
            MySqlCommand mySqlCommand = this.CreateEmptyCommand();
            // Table names can't be bound as parameters, so Schema is concatenated into the text
            // while every value goes through an @-parameter.
            mySqlCommand.CommandText = "insert into " + Schema + ".sm_serverobjects_sessions_chatnodesessions (Id, Endpoint) values(@Id, @Endpoint);";
            mySqlCommand.Parameters.Add("@Id", MySqlDbType.Binary).Value = id.ToByteArray();
            mySqlCommand.Parameters.Add("@Endpoint", MySqlDbType.VarChar).Value = endpoint;
            return mySqlCommand;
        }

        /// <summary>
        /// Returns only the Id column of every node session, with no filter or ordering.
        /// </summary>
        public MySqlCommand SelectChatNodeSessions()
        {
            MySqlCommand mySqlCommand = this.CreateEmptyCommand();
            mySqlCommand.CommandText = "select Id from " + Schema + ".sm_serverobjects_sessions_chatnodesessions";
            return mySqlCommand;
        }

        /// <summary>
        /// Reads the ChatNode_Id column for one session and yields no row when the key is unknown.
        /// </summary>
        public MySqlCommand SelectChatNodeSessionChatNodeId(SessionKey id)
        {
            MySqlCommand mySqlCommand = this.CreateEmptyCommand();
            mySqlCommand.CommandText = "select ChatNode_Id from " + Schema + ".sm_serverobjects_sessions_chatnodesessions where Id = @Id;";
            mySqlCommand.Parameters.Add("@Id", MySqlDbType.Binary).Value = id.ToByteArray();
            return mySqlCommand;
        }

        /// <summary>
        /// Selects back the key it was given, so the result works as an existence check: a row if
        /// the session is stored, none otherwise.
        /// </summary>
        public MySqlCommand SelectChatNodeSessionId(SessionKey sessionKey)
        {
            MySqlCommand mySqlCommand = this.CreateEmptyCommand();
            mySqlCommand.CommandText = "select Id from " + Schema + ".sm_serverobjects_sessions_chatnodesessions where Id = @Id;";
            mySqlCommand.Parameters.Add("@Id", MySqlDbType.Binary).Value = sessionKey.ToByteArray();
            return mySqlCommand;
        }

        /// <summary>
        /// Looks up the endpoint recorded by InsertChatNodeSession for this session.
        /// </summary>
        public MySqlCommand SelectChatNodeSessionEndpoint(SessionKey sessionKey)
        {
            MySqlCommand mySqlCommand = this.CreateEmptyCommand();
            mySqlCommand.CommandText = "select Endpoint from " + Schema + ".sm_serverobjects_sessions_chatnodesessions where Id = @Id;";
            mySqlCommand.Parameters.Add("@Id", MySqlDbType.Binary).Value = sessionKey.ToByteArray();
            return mySqlCommand;
        }

        /// <summary>
        /// Removes the session row matching the binary key.
        /// </summary>
        public MySqlCommand DeleteChatNodeSession(SessionKey id)
        {
            MySqlCommand mySqlCommand = this.CreateEmptyCommand();
            mySqlCommand.CommandText = "delete from " + Schema + ".sm_serverobjects_sessions_chatnodesessions where Id = @Id;";
            mySqlCommand.Parameters.Add("@Id", MySqlDbType.Binary).Value = id.ToByteArray();
            return mySqlCommand;
        }

        /// <summary>
        /// Adds a room bound to a node session; the state is written as the enum member's name via
        /// ToString, e.g. ChatRoomState.Created is stored as Created.
        /// </summary>
        public MySqlCommand InsertChatRoom(Guid id, SessionKey chatNodeSessionId, string name, ChatRoomState state, string color)
        {
            MySqlCommand mySqlCommand = this.CreateEmptyCommand();
            mySqlCommand.CommandText = "insert into " + Schema + ".sm_serverobjects_chatrooms (Id, ChatNode_Session_Id, Name, State, Color) values(@Id, @ChatNodeSessionId, @Name, @State, @Color);";
            mySqlCommand.Parameters.Add("@Id", MySqlDbType.Binary).Value = id.ToByteArray();
            mySqlCommand.Parameters.Add("@ChatNodeSessionId", MySqlDbType.Binary).Value = chatNodeSessionId.ToByteArray();
            mySqlCommand.Parameters.Add("@Name", MySqlDbType.VarChar).Value = name;
            mySqlCommand.Parameters.Add("@State", MySqlDbType.VarChar).Value = state.ToString();
            mySqlCommand.Parameters.Add("@Color", MySqlDbType.VarChar).Value = color;
            return mySqlCommand;
        }

        /// <summary>
        /// The extra ChatNode_Session_Id condition makes this change zero rows if the room has
        /// since been moved to another node session. A reply tied to an older session therefore
        /// leaves the row as it is.
        /// </summary>
        public MySqlCommand UpdateChatRoomAsCreatedOnNode(SessionKey chatNodeSessionId, Guid id)
        {
            MySqlCommand mySqlCommand = this.CreateEmptyCommand();
            mySqlCommand.CommandText = "update " + Schema + ".sm_serverobjects_chatrooms set State = @Status where Id = @Id AND ChatNode_Session_Id = @ChatNodeSessionId;";
            mySqlCommand.Parameters.Add("@Id", MySqlDbType.Binary).Value = id.ToByteArray();
            mySqlCommand.Parameters.Add("@ChatNodeSessionId", MySqlDbType.Binary).Value = chatNodeSessionId.ToByteArray();
            // The @Status parameter feeds the State column; its value is fixed to CreatedOnNode
            // rather than taken from the caller.
            mySqlCommand.Parameters.Add("@Status", MySqlDbType.VarChar).Value = ChatRoomState.CreatedOnNode;
            return mySqlCommand;
        }
        
        /// <summary>
        /// Unlike UpdateChatRoomAsCreatedOnNode, this matches on Id alone and rewrites
        /// ChatNode_Session_Id. It moves the room to the given node session and sets it to
        /// RequestedNodeToCreate.
        /// </summary>
        public MySqlCommand UpdateChatRoomAsRequestedFromNode(SessionKey chatNodeSessionId, Guid id)
        {
            MySqlCommand mySqlCommand = this.CreateEmptyCommand();
            mySqlCommand.CommandText = "update " + Schema + ".sm_serverobjects_chatrooms set State = @Status, ChatNode_Session_Id = @ChatNodeSessionId where Id = @Id;";
            mySqlCommand.Parameters.Add("@Id", MySqlDbType.Binary).Value = id.ToByteArray();
            mySqlCommand.Parameters.Add("@ChatNodeSessionId", MySqlDbType.Binary).Value = chatNodeSessionId.ToByteArray();
            mySqlCommand.Parameters.Add("@Status", MySqlDbType.VarChar).Value = ChatRoomState.RequestedNodeToCreate;
            return mySqlCommand;
        }

        /// <summary>
        /// This statement targets the room table alone; DeleteChatRoomUsers clears the room's rows
        /// in sm_chatroom_users.
        /// </summary>
        public MySqlCommand DeleteChatRoom(Guid id)
        {
            MySqlCommand mySqlCommand = this.CreateEmptyCommand();
            mySqlCommand.CommandText = "delete from " + Schema + ".sm_serverobjects_chatrooms where Id = @Id;";
            mySqlCommand.Parameters.Add("@Id", MySqlDbType.Binary).Value = id.ToByteArray();
            return mySqlCommand;
        }
        
        /// <summary>
        /// General state setter that matches on room Id only, with no node session condition.
        /// </summary>
        public MySqlCommand UpdateChatRoomState(Guid id, ChatRoomState state)
        {
            MySqlCommand mySqlCommand = this.CreateEmptyCommand();
            mySqlCommand.CommandText = "update " + Schema + ".sm_serverobjects_chatrooms set State = @State where Id = @Id;";
            mySqlCommand.Parameters.Add("@Id", MySqlDbType.Binary).Value = id.ToByteArray();
            mySqlCommand.Parameters.Add("@State", MySqlDbType.VarChar).Value = state;
            return mySqlCommand;
        }

        /// <summary>
        /// A user row is identified by the pair of room id and user name, and the update touches
        /// just that pair.
        /// </summary>
        public MySqlCommand UpdateChatRoomUserState(Guid chatRoomId, string userName, ChatRoomUserState state)
        {
            MySqlCommand mySqlCommand = this.CreateEmptyCommand();
            mySqlCommand.CommandText = "update " + Schema + ".sm_chatroom_users set State = @State where ChatRoom_Id = @ChatRoomId AND User_Name=@UserName";
            mySqlCommand.Parameters.Add("@ChatRoomId", MySqlDbType.Binary).Value = chatRoomId.ToByteArray();
            mySqlCommand.Parameters.Add("@UserName", MySqlDbType.VarChar).Value = userName;
            mySqlCommand.Parameters.Add("@State", MySqlDbType.VarChar).Value = state;
            return mySqlCommand;
        }
        
        /// <summary>
        /// Drops the room condition, so one call sets the state on every membership the user has,
        /// e.g. a user in three rooms gets three rows updated.
        /// </summary>
        public MySqlCommand UpdateChatRoomUserStateForChatRooms(string userName, ChatRoomUserState state)
        {
            MySqlCommand mySqlCommand = this.CreateEmptyCommand();
            mySqlCommand.CommandText = "update " + Schema + ".sm_chatroom_users set State = @State where User_Name = @UserName";
            mySqlCommand.Parameters.Add("@UserName", MySqlDbType.VarChar).Value = userName;
            mySqlCommand.Parameters.Add("@State", MySqlDbType.VarChar).Value = state;
            return mySqlCommand;
        }
        
        /// <summary>
        /// Display_Name is stored next to User_Name, and the state is written as the enum name via
        /// ToString, as in InsertChatRoom.
        /// </summary>
        public MySqlCommand InsertChatRoomUser(Guid chatRoomId, string userName, string displayName, ChatRoomUserState state)
        {
            MySqlCommand mySqlCommand = this.CreateEmptyCommand();
            mySqlCommand.CommandText = "insert into " + Schema + ".sm_chatroom_users (ChatRoom_Id, User_Name, Display_Name, State) values(@ChatRoomId, @UserName, @DisplayName, @State);";
            mySqlCommand.Parameters.Add("@ChatRoomId", MySqlDbType.Binary).Value = chatRoomId.ToByteArray();
            mySqlCommand.Parameters.Add("@UserName", MySqlDbType.VarChar).Value = userName;
            mySqlCommand.Parameters.Add("@DisplayName", MySqlDbType.VarChar).Value = displayName;
            mySqlCommand.Parameters.Add("@State", MySqlDbType.VarChar).Value = state.ToString();
            return mySqlCommand;
        }

        /// <summary>
        /// Removes one membership by room id and user name, leaving the user's rows in other rooms.
        /// </summary>
        public MySqlCommand DeleteChatRoomUser(Guid chatRoomId, string userName)
        {
            MySqlCommand mySqlCommand = this.CreateEmptyCommand();
            mySqlCommand.CommandText = "delete from " + Schema + ".sm_chatroom_users where ChatRoom_Id = @ChatRoomId AND User_Name=@UserName;";
            mySqlCommand.Parameters.Add("@ChatRoomId", MySqlDbType.Binary).Value = chatRoomId.ToByteArray();
            mySqlCommand.Parameters.Add("@UserName", MySqlDbType.VarChar).Value = userName;
            return mySqlCommand;
        }

        /// <summary>
        /// Removes every membership row of one room.
        /// </summary>
        public MySqlCommand DeleteChatRoomUsers(Guid chatRoomId)
        {
            MySqlCommand mySqlCommand = this.CreateEmptyCommand();
            mySqlCommand.CommandText = "delete from " + Schema + ".sm_chatroom_users where ChatRoom_Id = @ChatRoomId;";
            mySqlCommand.Parameters.Add("@ChatRoomId", MySqlDbType.Binary).Value = chatRoomId.ToByteArray();
            return mySqlCommand;
        }

        /// <summary>
        /// Column order is Id, ChatNode_Session_Id, Name, State, Color, the same as in
        /// SelectChatRoom, SelectChatRoomByName and SelectChatRoomsByState.
        /// </summary>
        public MySqlCommand SelectChatRooms()
        {
            MySqlCommand mySqlCommand = this.CreateEmptyCommand();
            mySqlCommand.CommandText = "select Id, ChatNode_Session_Id, Name, State, Color from " + Schema + ".sm_serverobjects_chatrooms;";
            return mySqlCommand;
        }
        
        /// <summary>
        /// This overload leaves out ChatNode_Session_Id because it is the filter, so rows have four
        /// columns: Id, Name, State, Color. Reading by ordinal puts Name at index 1 here but at
        /// index 2 in the other room queries.
        /// </summary>
        public MySqlCommand SelectChatRooms(SessionKey chatNodeSessionId)
        {
            MySqlCommand mySqlCommand = this.CreateEmptyCommand();
            mySqlCommand.CommandText = "select Id, Name, State, Color from " + Schema + ".sm_serverobjects_chatrooms WHERE ChatNode_Session_Id=@ChatNodeSessionId;";
            mySqlCommand.Parameters.Add("@ChatNodeSessionId", MySqlDbType.Binary).Value = chatNodeSessionId.ToByteArray();
            return mySqlCommand;
        }
        
        public MySqlCommand SelectChatRoom(Guid id)
        {
            MySqlCommand mySqlCommand = this.CreateEmptyCommand();
            mySqlCommand.CommandText = "select Id, ChatNode_Session_Id, Name, State, Color from " + Schema + ".sm_serverobjects_chatrooms where Id = @Id;";
            mySqlCommand.Parameters.Add("@Id", MySqlDbType.Binary).Value = id.ToByteArray();
            return mySqlCommand;
        }
        
        /// <summary>
        /// An unknown name yields no rows.
        /// </summary>
        public MySqlCommand SelectChatRoomByName(string name)
        {
            MySqlCommand mySqlCommand = this.CreateEmptyCommand();
            mySqlCommand.CommandText = "select Id, ChatNode_Session_Id, Name, State, Color from " + Schema + ".sm_serverobjects_chatrooms where Name = @Name;";
            mySqlCommand.Parameters.Add("@Name", MySqlDbType.VarChar).Value = name;
            return mySqlCommand;
        }
        
        /// <summary>
        /// Spans every node session, e.g. all rooms in AwaitingDelete regardless of which node
        /// holds them.
        /// </summary>
        public MySqlCommand SelectChatRoomsByState(ChatRoomState state)
        {
            MySqlCommand mySqlCommand = this.CreateEmptyCommand();
            mySqlCommand.CommandText = "select Id, ChatNode_Session_Id, Name, State, Color from " + Schema + ".sm_serverobjects_chatrooms where State = @State;";
            mySqlCommand.Parameters.Add("@State", MySqlDbType.VarChar).Value = state;
            return mySqlCommand;
        }

        /// <summary>
        /// Returns all users of one room with their display names and states, in the columns
        /// ChatRoom_Id, User_Name, Display_Name, State.
        /// </summary>
        public MySqlCommand SelectChatRoomUsers(Guid chatRoomId)
        {
            MySqlCommand mySqlCommand = this.CreateEmptyCommand();
            mySqlCommand.CommandText = "select ChatRoom_Id, User_Name, Display_Name, State from " + Schema + ".sm_chatroom_users where ChatRoom_Id = @ChatRoomId;";
            mySqlCommand.Parameters.Add("@ChatRoomId", MySqlDbType.Binary).Value = chatRoomId.ToByteArray();
            return mySqlCommand;
        }

        /// <summary>
        /// Spans all rooms, so rows for different rooms come back together and ChatRoom_Id tells
        /// them apart.
        /// </summary>
        public MySqlCommand SelectChatRoomsUsersByState(ChatRoomUserState state)
        {
            MySqlCommand mySqlCommand = this.CreateEmptyCommand();
            mySqlCommand.CommandText = "select ChatRoom_Id, User_Name, Display_Name, State from " + Schema + ".sm_chatroom_users where State = @State;";
            mySqlCommand.Parameters.Add("@State", MySqlDbType.VarChar).Value = state;
            return mySqlCommand;
        }
    }
}
