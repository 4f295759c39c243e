/*
 * Login result the manager sends back to a chat node; it adds no fields to LoginResultObject.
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
    public class ChatNodeReadyResponseMessage : LoginResultObject
    {
        // Serialization
        public ChatNodeReadyResponseMessage()
        {
        }
    }
}
