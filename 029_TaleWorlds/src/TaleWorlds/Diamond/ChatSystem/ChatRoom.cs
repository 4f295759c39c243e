/*
 * Holds a chat room's fixed id, name and color, plus two settable values: the session key of the
 * node hosting the room, which is used to route node requests, and its lifecycle state.
 */
using System;
using TaleWorlds.Diamond;

namespace TaleWorlds.Diamond.ChatSystem
{
	public class ChatRoom
	{
        public Guid Id { get; }

        public SessionKey ChatNodeSessionId { get; set; }

		public string Name { get; }

        public ChatRoomState State { get; set; }

        public string Color { get; }

        public ChatRoom(Guid id, SessionKey chatNodeSessionId, string name, ChatRoomState state, string color)
        {
            Id = id;
            ChatNodeSessionId = chatNodeSessionId;
            Name = name;
            State = state;
            Color = color;
        }
	}
}
