/*
 * Tests the chat node manager. An in-process DiamondApplication hosts ChatNodeManager with the
 * room, room-player and alive-detector services, and chat node clients connect to it through an
 * in-process session provider. Each theory runs against both the in-memory store and the MariaDB
 * store. StartManager picks the database, config database and session manager types by store name;
 * for MariaDB it first takes a named lock and empties the session tables. Tests change state
 * through IChatSystemSessionManager, call Run so nodes and manager exchange messages, then check
 * both the stored state and each node handler's room map.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;
using MySql.Data.MySqlClient;
using TaleWorlds.Diamond;
using TaleWorlds.Diamond.ChatSystem;
using TaleWorlds.Diamond.ChatSystem.Data.Consistent;
using TaleWorlds.Diamond.ChatSystem.Data.Memory;
using TaleWorlds.Diamond.ClientApplication;
using TaleWorlds.Diamond.Server.Application;
using Xunit;

namespace Tests.ChatSystem
{
    /// <summary>
    /// The chat node manager with its services, and chat nodes connected to it in process, their
    /// sessions kept in memory or in MariaDB (started by the README's test command).
    /// </summary>
    public class ChatSystemTests : IDisposable
    {
        /// <summary>
        /// The manager receives this string as it is. Only the lock connection adds Pooling=false.
        /// </summary>
        private const string ConnectionString = "Server=127.0.0.1;Port=3306;Database=sessionmanager;User ID=chat;Password=chat";

        /// <summary>
        /// Test runs on one machine share the database: a MariaDB case holds this lock until it ends
        /// (its connection is not pooled, so closing it ends the lock), and another run's cases wait
        /// for it rather than clear its rows or time out its nodes.
        /// </summary>
        private MySqlConnection _databaseLock;

        private DiamondApplication StartManager(string store, int timeOutInSeconds = 30)
        {
            // Any store name other than "MariaDB" selects the in-memory types.
            bool mariaDb = store == "MariaDB";
            if (mariaDb)
            {
                _databaseLock = new MySqlConnection(ConnectionString + ";Pooling=false");
                _databaseLock.Open();
                // get_lock waits up to 300 seconds for the named lock, which stays with this
                // connection until it closes.
                new MySqlCommand("select get_lock('chat_system_tests', 300)", _databaseLock).ExecuteScalar();
                // Empties these tables while holding the lock, so each MariaDB case starts with no
                // nodes, sessions, rooms or users left by earlier cases.
                foreach (string table in new[] { "sm_chatroom_users", "sm_serverobjects_chatrooms", "sm_serverobjects_sessions_chatnodesessions", "sm_session_messages", "sm_serverobjects_sessions", "sm_serverobjects" })
                {
                    new MySqlCommand("delete from " + table, _databaseLock).ExecuteNonQuery();
                }
            }
            // TimeOutInSeconds is how long a node may stay silent before it is dropped. The
            // silent-node test sets it to 1.
            return new DiamondApplication(new DiamondApplicationSettings
            {
                TimeOutInSeconds = timeOutInSeconds,
                ConnectionString = mariaDb ? ConnectionString : null,
                Database = mariaDb ? typeof(ChatSystemConsistentDatabase) : typeof(ChatSystemMemoryDatabase),
                ConfigDatabase = mariaDb ? typeof(ChatSystemConsistentConfigDatabase) : typeof(ChatSystemMemoryConfigDatabase),
                SessionManager = mariaDb ? typeof(ChatSystemConsistentSessionManager) : typeof(ChatSystemMemorySessionManager),
                Servers = new[] { typeof(ChatNodeManager) },
                Services = new[] { typeof(ChatRoomManager), typeof(ChatRoomPlayerManager), typeof(ChatNodeAliveDetector) }
            });
        }

        public void Dispose()
        {
            // Closing the unpooled connection releases the named lock. Memory cases never open
            // one, so the field may be null here.
            _databaseLock?.Dispose();
        }

        private static (ChatNodeClient Client, ChatNodeHandler Handler) ConnectNode(DiamondApplication manager, int port)
        {
            // Talks to the manager's first server object in process, without a network. The port
            // only shapes the endpoint the node reports, which the login test reads back.
            ChatNodeClient client = new ChatNodeClient(new DiamondClientApplication(), new InProcessClientSessionProvider<ChatNodeClient>(manager.Servers[0]));
            ChatNodeHandler handler = new ChatNodeHandler();
            // Calling Connect again on the same client logs the node in a second time, as two
            // tests do.
            client.Connect(handler, port);
            return (client, handler);
        }

        /// <summary>
        /// The nodes and the manager tick in turn, as their programs would.
        /// </summary>
        private static async Task Run(DiamondApplication manager, params ChatNodeClient[] nodes)
        {
            // Runs a fixed four rounds, and in each round every node ticks before the manager. The
            // tests rely on each request and reply completing within these rounds.
            for (int i = 0; i < 4; i++)
            {
                foreach (ChatNodeClient node in nodes)
                {
                    node.Tick();
                }
                await manager.Tick();
            }
        }

        [Theory]
        [InlineData("Memory")]
        [InlineData("MariaDB")]
        public async Task NodeLogsInAndItsSecondLoginDropsTheOldSession(string store)
        {
            DiamondApplication manager = StartManager(store);
            IChatSystemSessionManager sessions = (IChatSystemSessionManager)manager.SessionManager;
            var node = ConnectNode(manager, 5001);
            await Run(manager, node.Client);
            // The node's session is looked up by its ChatNodeId, and its endpoint by the session
            // key.
            IChatNodeSession first = await sessions.GetChatNodeSession(node.Client.ChatNodeId);
            Assert.Equal("ws://127.0.0.1:5001/ws", await sessions.GetChatNodeEndpoint(first.GetSessionKey()));

            // Logging in again on a new port leaves a single session, with a new key and the new
            // endpoint.
            node.Client.Connect(node.Handler, 5002);
            await Run(manager, node.Client);
            IChatNodeSession second = Assert.Single(await sessions.GetChatNodeSessions());
            Assert.NotEqual(first.GetSessionKey(), second.GetSessionKey());
            Assert.Equal("ws://127.0.0.1:5002/ws", await sessions.GetChatNodeEndpoint(second.GetSessionKey()));
        }

        [Theory]
        [InlineData("Memory")]
        [InlineData("MariaDB")]
        public async Task RoomGoesToTheLeastLoadedNodeAndIsDeletedThere(string store)
        {
            DiamondApplication manager = StartManager(store);
            IChatSystemSessionManager sessions = (IChatSystemSessionManager)manager.SessionManager;
            var a = ConnectNode(manager, 5001);
            var b = ConnectNode(manager, 5002);
            await Run(manager, a.Client, b.Client);
            // Rooms are created one at a time with a round in between. With two nodes, each node
            // ends up holding one room.
            ChatRoom general = await sessions.CreateChatRoom("general", "white");
            await Run(manager, a.Client, b.Client);
            await sessions.CreateChatRoom("trade", "gold");
            await Run(manager, a.Client, b.Client);
            Assert.Single(a.Handler.Rooms);
            Assert.Single(b.Handler.Rooms);
            // Once a node confirms a room, its state is CreatedOnNode.
            Assert.All(await sessions.GetChatRooms(), room => Assert.Equal(ChatRoomState.CreatedOnNode, room.State));

            // A room marked AwaitingDelete is removed on its node and stored as DeletedOnNode.
            await sessions.SetChatRoomState(general.Id, ChatRoomState.AwaitingDelete);
            await Run(manager, a.Client, b.Client);
            Assert.Equal(ChatRoomState.DeletedOnNode, (await sessions.GetChatRoom(general.Id)).State);
            Assert.DoesNotContain(general.Id, a.Handler.Rooms.Keys.Concat(b.Handler.Rooms.Keys));
        }

        [Fact]
        public async Task RoomToDeleteWhoseNodeSessionIsGoneIsMarkedDeleted()
        {
            DiamondApplication manager = StartManager("Memory");
            IChatSystemSessionManager sessions = (IChatSystemSessionManager)manager.SessionManager;
            var node = ConnectNode(manager, 5001);
            await Run(manager, node.Client);
            ChatRoom room = await sessions.CreateChatRoom("general", "white");
            await Run(manager, node.Client);
            // The node logs in again: the room still names its old session.
            node.Client.Connect(node.Handler, 5001);
            await Run(manager, node.Client);

            // The room's node session is gone, yet the room still ends as DeletedOnNode.
            await sessions.SetChatRoomState(room.Id, ChatRoomState.AwaitingDelete);
            await Run(manager, node.Client);
            Assert.Equal(ChatRoomState.DeletedOnNode, (await sessions.GetChatRoom(room.Id)).State);
        }

        [Theory]
        [InlineData("Memory")]
        [InlineData("MariaDB")]
        public async Task UserIsAddedOnTheRoomsNodeAndRemovedOnlyWhenTheNodeSaysSo(string store)
        {
            DiamondApplication manager = StartManager(store);
            IChatSystemSessionManager sessions = (IChatSystemSessionManager)manager.SessionManager;
            var node = ConnectNode(manager, 5001);
            await Run(manager, node.Client);
            ChatRoom room = await sessions.CreateChatRoom("general", "white");
            await Run(manager, node.Client);

            // An added user becomes AddedOnNode and appears in the node's copy of the room.
            await sessions.AddChatRoomUser(room.Id, "alice", "Alice");
            await Run(manager, node.Client);
            Assert.Equal(ChatRoomUserState.AddedOnNode, Assert.Single(await sessions.GetChatRoomUsers(room.Id)).State);
            Assert.Contains("alice", node.Handler.Rooms[room.Id]);

            // After the node confirms the removal, the user is gone from both the store and the
            // node.
            await sessions.SetUserRequestedToRemoveOnChatRooms("alice");
            await Run(manager, node.Client);
            Assert.Empty(await sessions.GetChatRoomUsers(room.Id));
            Assert.Empty(node.Handler.Rooms[room.Id]);

            // Asked to leave before the node had it, the node fails the remove and the entry stays.
            await sessions.AddChatRoomUser(room.Id, "bob", "Bob");
            await sessions.SetUserRequestedToRemoveOnChatRooms("bob");
            await Run(manager, node.Client);
            Assert.Equal(ChatRoomUserState.RequestedNodeToRemove, Assert.Single(await sessions.GetChatRoomUsers(room.Id)).State);

            // A node that has lost the room fails the add, and the user is not marked added.
            node.Handler.Rooms.Remove(room.Id);
            await sessions.AddChatRoomUser(room.Id, "carol", "Carol");
            await Run(manager, node.Client);
            // carol is found by UserName because bob's entry is still in the room.
            Assert.Equal(ChatRoomUserState.RequestedNodeToAdd, (await sessions.GetChatRoomUsers(room.Id)).Single(user => user.UserName == "carol").State);
        }

        [Theory]
        [InlineData("Memory")]
        [InlineData("MariaDB")]
        public async Task SilentNodeIsTimedOutWithItsRooms(string store)
        {
            // A one-second timeout keeps the wait in this test short.
            DiamondApplication manager = StartManager(store, timeOutInSeconds: 1);
            IChatSystemSessionManager sessions = (IChatSystemSessionManager)manager.SessionManager;
            var silent = ConnectNode(manager, 5001);
            await Run(manager, silent.Client);
            ChatRoom room = await sessions.CreateChatRoom("general", "white");
            await Run(manager, silent.Client);
            var live = ConnectNode(manager, 5002);
            await Run(manager, silent.Client, live.Client);
            Assert.Contains(room.Id, silent.Handler.Rooms.Keys);

            // The live node goes on ticking while the silent one stays quiet past the timeout, so
            // the live node is never near it.
            for (Stopwatch quiet = Stopwatch.StartNew(); quiet.ElapsedMilliseconds < 1500;)
            {
                await Task.Delay(100);
                await Run(manager, live.Client);
            }
            // After about 1.5 seconds without ticks, the silent node's session is gone and its
            // room is DeletedOnNode. The live node keeps its session.
            Assert.Null(await sessions.GetChatNodeSession(silent.Client.ChatNodeId));
            Assert.NotNull(await sessions.GetChatNodeSession(live.Client.ChatNodeId));
            Assert.Equal(ChatRoomState.DeletedOnNode, (await sessions.GetChatRoom(room.Id)).State);
        }

        [Fact]
        public async Task UnknownRoomIsNullAndTheDatabaseStaysUsable()
        {
            // Uses MariaDB only, so the database must be running. A fresh Guid matches no room,
            // and listing rooms still works after the miss.
            DiamondApplication manager = StartManager("MariaDB");
            IChatSystemSessionManager sessions = (IChatSystemSessionManager)manager.SessionManager;
            Assert.Null(await sessions.GetChatRoom(Guid.NewGuid()));
            Assert.Empty(await sessions.GetChatRooms());
        }
    }
}
