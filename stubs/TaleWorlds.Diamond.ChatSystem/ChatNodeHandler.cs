// Stand-in for a chat node program's handler: keeps the rooms and their users it is told of.
using System;
using System.Collections.Generic;

namespace TaleWorlds.Diamond.ChatSystem
{
    public class ChatNodeHandler : IChatNodeHandler
    {
        public Dictionary<Guid, HashSet<string>> Rooms { get; } = new Dictionary<Guid, HashSet<string>>();

        public bool OnCreateRoomMessage(Guid roomId, string roomName)
        {
            return Rooms.TryAdd(roomId, new HashSet<string>());
        }

        public bool OnDeleteRoomMessage(Guid roomId)
        {
            return Rooms.Remove(roomId);
        }

        public bool OnAddChatRoomUserMessage(Guid roomId, string playerId)
        {
            return Rooms.TryGetValue(roomId, out HashSet<string> users) && users.Add(playerId);
        }

        public bool OnRemoveChatRoomUserMessage(Guid roomId, string playerId)
        {
            return Rooms.TryGetValue(roomId, out HashSet<string> users) && users.Remove(playerId);
        }
    }
}
