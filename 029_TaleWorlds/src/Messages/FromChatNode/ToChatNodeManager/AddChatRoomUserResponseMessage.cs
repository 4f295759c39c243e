/*
 * Reply from a chat node to the manager after an add-user request, echoing the room id and user
 * name from that request so the manager can find the user record.
 */
using System;
using System.Runtime.Serialization;
using TaleWorlds.Diamond;
using TaleWorlds.Diamond.ChatSystem.Messages;

namespace Messages.FromChatNode.ToChatNodeManager
{
    [MessageDescription(ServerPeerTypes.ChatNode, ServerPeerTypes.ChatNodeManager)]
    [Serializable]
    [DataContract]
    public class AddChatRoomUserResponseMessage : Message
    {
        /// <summary>
        /// Only true makes the manager mark the user as added on the node.
        /// </summary>
        public bool Result { get; private set; }

        public Guid RoomId { get; private set; }

        public string UserName { get; private set; }

        public AddChatRoomUserResponseMessage(bool result, Guid roomId, string userName)
        {
            Result = result;
            RoomId = roomId;
            UserName = userName;
        }
    }
}
