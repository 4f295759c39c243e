// Stand-in for what a server knows of a peer's message: its credentials and where it connects from.
namespace TaleWorlds.Diamond.Server
{
    public class SessionCredentials
    {
        public PeerId PeerId { get; private set; }

        public SessionKey SessionKey { get; private set; }

        public SessionCredentials(PeerId peerId, SessionKey sessionKey)
        {
            PeerId = peerId;
            SessionKey = sessionKey;
        }
    }

    public interface ISessionConnectionInformation
    {
        string GetAddress();
    }
}
