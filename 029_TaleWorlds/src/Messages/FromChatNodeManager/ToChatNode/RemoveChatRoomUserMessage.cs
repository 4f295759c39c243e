/*
 * Request from the manager asking a chat node to remove a user from a room; the reply,
 * RemoveChatRoomUserResponseMessage, echoes the room id and user name.
 */
using System;
using System.Runtime.Serialization;
using TaleWorlds.Diamond;
using TaleWorlds.Diamond.ChatSystem.Messages;

namespace Messages.FromChatNodeManager.ToChatNode
{
    [MessageDescription(ServerPeerTypes.ChatNodeManager, ServerPeerTypes.ChatNode)]
    [Serializable]
    [DataContract]
    public class RemoveChatRoomUserMessage : Message
    {
        public Guid RoomId { get; private set; }

        public string UserName { get; private set; }

        public RemoveChatRoomUserMessage(Guid roomId, string userName)
        {
            RoomId = roomId;
            UserName = userName;
        }
    }
}
