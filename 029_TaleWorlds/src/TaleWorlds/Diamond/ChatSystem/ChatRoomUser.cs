/*
 * One user's membership in a chat room: the room id, user name and display name are fixed, and
 * only State can be set from outside as requests move through the nodes.
 */
using System;

namespace TaleWorlds.Diamond.ChatSystem
{
	public class ChatRoomUser
	{
		public Guid ChatRoomId { get; private set; }

		public string UserName { get; private set; }

		public string DisplayName { get; private set; }

		public ChatRoomUserState State { get; set; }


        public ChatRoomUser(Guid chatRoomId, string userName, string displayName, ChatRoomUserState state)
        {
            ChatRoomId = chatRoomId;
            UserName = userName;
            DisplayName = displayName;
            State = state;
        }
	}
}
