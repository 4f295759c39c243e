/*
 * Periodic service that moves rooms through their lifecycle. Each update sends every room in the
 * Created state to the chat node that currently holds the fewest rooms, then marks the room as
 * requested from that node. It also sends a delete request for each room awaiting deletion and
 * marks it as requested, or marks it deleted on the node directly when its node session is gone.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Messages.FromChatNodeManager.ToChatNode;
using TaleWorlds.Diamond;
using TaleWorlds.Diamond.ChatSystem;
using TaleWorlds.Diamond.Server;
using TaleWorlds.Diamond.Server.Application;

namespace TaleWorlds.Diamond.ChatSystem
{
	internal class ChatRoomManager : ChatSystemService
	{
		public ChatRoomManager(DiamondApplication application, IChatSystemDatabase database, IChatSystemConfigDatabase configDatabase, IChatSystemSessionManager sessionManager)
            : base (application, database, configDatabase, sessionManager)
		{
		}
		
		public ChatRoomManager(DiamondApplication application)
			: base(application)
		{
		}


        protected override async Task OnServiceUpdate()
        {
            foreach (var createdChatRoom in await SessionManager.GetChatRoomsByState(ChatRoomState.Created))
            {
                var chatNodeSessions = await SessionManager.GetChatNodeSessions();
                var chatRooms = await SessionManager.GetChatRooms();
                // Counts rooms per node by matching ChatNodeSessionId and takes the lowest count.
                // Example: with nodes holding 3, 1 and 1 rooms, OrderBy is stable, so the first of
                // the two nodes with 1 room is picked.
                var mostAvailableNode = chatNodeSessions.Select(session => new {
                        Session = session,
                        Rooms = chatRooms.Where(room => room.ChatNodeSessionId == session.GetSessionKey())
                    }).OrderBy(item => item.Rooms.Count()).FirstOrDefault();
                // With no chat node sessions, the room stays Created and is tried again on the
                // next update.
                if (mostAvailableNode != null)
                {
                    await mostAvailableNode.Session.QueueMessage(new CreateChatRoomMessage(createdChatRoom.Id, createdChatRoom.Name));
                    await SessionManager.SetChatRoomRequestedFromNode(mostAvailableNode.Session.GetSessionKey(), createdChatRoom.Id);

                }
            }

            foreach (var roomToDelete in await SessionManager.GetChatRoomsByState(ChatRoomState.AwaitingDelete))
            {
                IChatNodeSession chatNodeSession = await SessionManager.GetChatNodeSession(roomToDelete.ChatNodeSessionId);
                // With its node session gone, no node is left to ask: the room is marked deleted.
                if (chatNodeSession != null)
                {
                    await chatNodeSession.QueueMessage(new DeleteChatRoomMessage(roomToDelete.Id));
                    // Moving the room to RequestedNodeToDelete takes it out of the AwaitingDelete
                    // query, so the request is not sent again; the node's reply later marks it
                    // DeletedOnNode.
                    await SessionManager.SetChatRoomState(roomToDelete.Id, ChatRoomState.RequestedNodeToDelete);
                }
                else
                {
                    await SessionManager.SetChatRoomState(roomToDelete.Id, ChatRoomState.DeletedOnNode);
                }
            }
        }
    }
}
