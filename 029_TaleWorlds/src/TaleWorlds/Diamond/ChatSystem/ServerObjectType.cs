/*
 * Declares a single server object kind, the chat node session, visible only inside this assembly.
 */
namespace TaleWorlds.Diamond.ChatSystem
{
    internal enum ServerObjectType
    {
        ChatNodeSession
    }
}
