/*
 * Request from the manager asking a chat node to delete a room; the node replies with
 * DeleteChatRoomResponseMessage carrying the same id.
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
    public class DeleteChatRoomMessage : Message
    {
        public Guid Id { get; set; }

        public DeleteChatRoomMessage(Guid id)
        {
            Id = id;
        }
    }
}
