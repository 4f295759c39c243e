/*
 * Request from the manager asking the chat node with the fewest rooms to create a room with this
 * id and name; the reply echoes the id.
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
    public class CreateChatRoomMessage : Message
    {
        public Guid Id { get; private set; }

        public string Name { get; private set; }

        public CreateChatRoomMessage(Guid id, string name)
        {
            Id = id;
            Name = name;
        }
    }
}
