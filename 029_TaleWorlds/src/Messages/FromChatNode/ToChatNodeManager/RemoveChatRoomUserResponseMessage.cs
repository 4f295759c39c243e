/*
 * Reply from a chat node to the manager after a remove-user request, echoing the room id and user
 * name so the manager can find the record.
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
    public class RemoveChatRoomUserResponseMessage : Message
    {
        /// <summary>
        /// Only true makes the manager delete the user record; false leaves the user in its current
        /// state.
        /// </summary>
        public bool Result { get; private set; }

        public Guid RoomId { get; private set; }

        public string UserName { get; private set; }

        public RemoveChatRoomUserResponseMessage(bool result, Guid roomId, string userName)
        {
            Result = result;
            RoomId = roomId;
            UserName = userName;
        }
    }
}
