-- The chat system's session manager schema on MariaDB: the framework's session tables and the
-- chat tables that ChatSystemSessionManagerQueries reads and writes. Loading it again keeps the data.
CREATE DATABASE IF NOT EXISTS sessionmanager;

-- Every server object (a chat node session is one) by id, with its type's name.
CREATE TABLE IF NOT EXISTS sessionmanager.sm_serverobjects (
  Id BINARY(16) NOT NULL PRIMARY KEY,
  Type VARCHAR(64) NOT NULL
);

-- A logged-in peer's session and when it was last heard.
CREATE TABLE IF NOT EXISTS sessionmanager.sm_serverobjects_sessions (
  Id BINARY(16) NOT NULL PRIMARY KEY,
  Peer_Id BINARY(16) NOT NULL,
  Is_Player TINYINT(1) NOT NULL,
  Last_Alive DATETIME(6) NOT NULL,
  KEY (Peer_Id)
);

-- Messages queued on a session, in order, until the server that holds its peer sends them.
CREATE TABLE IF NOT EXISTS sessionmanager.sm_session_messages (
  Id BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  Session_Id BINARY(16) NOT NULL,
  Type VARCHAR(512) NOT NULL,
  Data TEXT NOT NULL,
  KEY (Session_Id)
);

CREATE TABLE IF NOT EXISTS sessionmanager.sm_serverobjects_sessions_chatnodesessions (
  Id BINARY(16) NOT NULL PRIMARY KEY,
  Endpoint VARCHAR(255) NOT NULL,
  ChatNode_Id BINARY(16) NULL
);

-- State holds a ChatRoomState name; ChatNode_Session_Id is all zeros until a node is chosen.
CREATE TABLE IF NOT EXISTS sessionmanager.sm_serverobjects_chatrooms (
  Id BINARY(16) NOT NULL PRIMARY KEY,
  ChatNode_Session_Id BINARY(16) NOT NULL,
  Name VARCHAR(255) NOT NULL,
  State VARCHAR(32) NOT NULL,
  Color VARCHAR(32) NOT NULL
);

-- State holds a ChatRoomUserState name.
CREATE TABLE IF NOT EXISTS sessionmanager.sm_chatroom_users (
  ChatRoom_Id BINARY(16) NOT NULL,
  User_Name VARCHAR(255) NOT NULL,
  Display_Name VARCHAR(255) NOT NULL,
  State VARCHAR(32) NOT NULL,
  KEY (ChatRoom_Id)
);
