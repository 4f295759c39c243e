/*
 * Periodic service that finds chat node sessions which have timed out and cleans up after them. On
 * each update it fetches every node session. For each one that reports a timeout, it marks every
 * room held by that node as deleted on the node and then removes the node's session. The rooms are
 * looked up by that session key, so they must be handled before the session is removed.
 */
using System;
using System.Threading.Tasks;
using TaleWorlds.Diamond;
using TaleWorlds.Diamond.ChatSystem;
using TaleWorlds.Diamond.Server;
using TaleWorlds.Diamond.Server.Application;

namespace TaleWorlds.Diamond.ChatSystem
{
	class ChatNodeAliveDetector : ChatSystemService
    {
		public ChatNodeAliveDetector(DiamondApplication application, IChatSystemDatabase database, IChatSystemConfigDatabase configDatabase, IChatSystemSessionManager sessionManager) 
            : base(application, database, configDatabase, sessionManager)
		{
		}
		
		public ChatNodeAliveDetector(DiamondApplication application)
			: base(application)
		{
		}

        protected override async Task OnServiceUpdate()
        {
            await DetectChatNodes();
        }

        /// <summary>
        /// Check if any server is not updated for a long time
        /// </summary>
        /// <returns></returns>
        public async Task DetectChatNodes()
        {
            IChatNodeSession[] chatNodeSessions = await SessionManager.GetChatNodeSessions();
            foreach (IChatNodeSession chatNodeSession in chatNodeSessions)
            {
                // Sessions that have not timed out are left untouched on this pass and checked
                // again on the next update.
                if (await chatNodeSession.GetTimedOut())
                {
                    SessionKey chatNodeSessionId = chatNodeSession.GetSessionKey();
                    ChatRoom[] chatRooms = await SessionManager.GetChatRooms(chatNodeSessionId);
                    foreach (ChatRoom chatRoom in chatRooms)
                    {
                        ChatRoomUser[] chatRoomUsers = await SessionManager.GetChatRoomUsers(chatRoom.Id);

                        // The room records are kept with a changed state and are not removed here.
                        await SessionManager.SetChatRoomState(chatRoom.Id, ChatRoomState.DeletedOnNode);
                    }
                    await SessionManager.RemoveChatNodeSession(chatNodeSessionId);
                }
            }
        }
	}
}
