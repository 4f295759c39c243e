/*
 * Reply from a chat node to the manager after a delete-room request, carrying the id of the room
 * it was asked to delete.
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
    public class DeleteChatRoomResponseMessage : Message
    {
        /// <summary>
        /// The manager does not read this flag and marks the room deleted on the node either way.
        /// </summary>
        public bool Result { get; private set; }

        public Guid Id { get; private set; }

        public DeleteChatRoomResponseMessage(bool result, Guid id)
        {
            Result = result;
            Id = id;
        }
    }
}
