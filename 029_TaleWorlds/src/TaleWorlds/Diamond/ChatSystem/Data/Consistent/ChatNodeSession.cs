/*
 * Represents a chat node's connection as a session, handing construction to the Session base with
 * the application's timeout in seconds as the session lifetime.
 */
using TaleWorlds.Diamond.Server;
using TaleWorlds.Diamond.Server.Application;
using TaleWorlds.Diamond.Server.Data.Consistent;

namespace TaleWorlds.Diamond.ChatSystem.Data.Consistent
{
    public class ChatNodeSession : Session, IChatNodeSession
    {
        public ChatNodeSession(DiamondApplication application, SessionManager sessionManager, PeerId chatNodeId,
            SessionKey sessionKey) : base(application, sessionManager, chatNodeId, sessionKey,
            application.TimeOutInSeconds)
        {
        }

        /// <summary>
        /// Unlike the constructor above, this one takes no chat node peer id and passes only the
        /// key to the base.
        /// </summary>
        public ChatNodeSession(DiamondApplication application, SessionManager sessionManager, SessionKey sessionKey) :
            base(application, sessionManager, sessionKey, application.TimeOutInSeconds)
        {
        }
    }
}
