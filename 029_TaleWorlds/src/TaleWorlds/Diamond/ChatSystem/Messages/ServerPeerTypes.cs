/*
 * Peer names that MessageDescription uses to mark each message's sender and receiver.
 */
namespace TaleWorlds.Diamond.ChatSystem.Messages
{
    class ServerPeerTypes
    {
        public const string ChatNode = "ChatNode";
        public const string ChatNodeManager = "ChatNodeManager";
    }
}
