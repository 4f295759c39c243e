using System;
using System.Runtime.Serialization;
using TaleWorlds.Diamond;
using TaleWorlds.Diamond.ChatSystem.Messages;

namespace Messages.FromChatNode.ToChatNodeManager
{
    /// <summary>
    /// The message sent by ChatNode to the ChatNodeManager which will summon a session
    /// That's how the ChatNodeManager communicates with the ChatNode
    /// </summary>
    [MessageDescription(ServerPeerTypes.ChatNode, ServerPeerTypes.ChatNodeManager)]
    [Serializable]
    [DataContract]
    public class ChatNodeReadyMessage : LoginMessage
    {
        public int Port { get; private set; }

        public ChatNodeReadyMessage(PeerId farmId, int port) 
            : base(farmId)
        {
            Port = port;
        }
    }
}
