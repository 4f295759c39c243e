/*
 * Periodic service that forwards user membership changes to chat nodes. Each update sends an add
 * request for every user in the Created state and a remove request for every user in
 * RequestedRemove. Each request goes to the node session recorded on the user's room. The user is
 * then moved to the matching requested state, so it drops out of that query on later updates.
 */
using System;
using System.Threading.Tasks;
using Messages.FromChatNodeManager.ToChatNode;
using TaleWorlds.Diamond.ChatSystem;
using TaleWorlds.Diamond.Server;
using TaleWorlds.Diamond.Server.Application;

namespace TaleWorlds.Diamond.ChatSystem
{
	internal class ChatRoomPlayerManager : ChatSystemService
    {
		public ChatRoomPlayerManager(DiamondApplication application, IChatSystemDatabase database, IChatSystemConfigDatabase configDatabase, IChatSystemSessionManager sessionManager) 
            : base(application, database, configDatabase, sessionManager)
		{
		}
		
		public ChatRoomPlayerManager(DiamondApplication application)
			: base(application)
		{
		}

        protected override async Task OnServiceUpdate()
        {
            // Search for new user wanting to be added
            foreach (var newplayer in await SessionManager.GetChatRoomUsersByState(ChatRoomUserState.Created))
            {
                ChatRoom chatRoom = await SessionManager.GetChatRoom(newplayer.ChatRoomId);
                IChatNodeSession chatNodeSession = await SessionManager.GetChatNodeSession(chatRoom.ChatNodeSessionId);
                // If the room's node session is gone, the user stays Created and is tried again on
                // a later update; removal below drops the user at once instead.
                if (chatNodeSession != null)
                {
                    await chatNodeSession.QueueMessage(new AddChatRoomUserMessage(chatRoom.Id, newplayer.UserName.ToString()));
                    await SessionManager.SetChatRoomUserState(chatRoom.Id, newplayer.UserName, ChatRoomUserState.RequestedNodeToAdd);
                }
            }

            // Search for new user wanting to be removed
            foreach (var player in await SessionManager.GetChatRoomUsersByState(ChatRoomUserState.RequestedRemove))
            {
                ChatRoom chatRoom = await SessionManager.GetChatRoom(player.ChatRoomId);
                IChatNodeSession chatNodeSession = await SessionManager.GetChatNodeSession(chatRoom.ChatNodeSessionId);
                if (chatNodeSession != null)
                {
                    await chatNodeSession.QueueMessage(new RemoveChatRoomUserMessage(chatRoom.Id, player.UserName.ToString()));
                    await SessionManager.SetChatRoomUserState(chatRoom.Id, player.UserName, ChatRoomUserState.RequestedNodeToRemove);
                }
                else
                {
                    // With no node left to ask, the user record is removed directly.
                    await SessionManager.RemoveChatRoomUser(chatRoom.Id, player.UserName);
                }
            }
        }
    }
}
