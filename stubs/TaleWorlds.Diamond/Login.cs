// Stand-in for the server framework's login: the message a client logs in with and the result it gets.
using System;
using TaleWorlds.Localization;

namespace TaleWorlds.Diamond
{
    [Serializable]
    public abstract class LoginMessage : Message
    {
        public PeerId PeerId { get; private set; }

        protected LoginMessage(PeerId peerId)
        {
            PeerId = peerId;
        }
    }

    [Serializable]
    public abstract class LoginResultObject : Message
    {
    }

    public class LoginResult
    {
        public bool Successful { get; private set; }

        public PeerId PeerId { get; private set; }

        public SessionKey SessionKey { get; private set; }

        public LoginResult(PeerId peerId, SessionKey sessionKey)
        {
            Successful = true;
            PeerId = peerId;
            SessionKey = sessionKey;
        }

        public LoginResult(TextObject errorCode)
        {
        }
    }
}
