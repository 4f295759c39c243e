// Stand-in for the server framework's session: a logged-in peer's state, its queued messages and its last sign of life.
using System.Threading.Tasks;

namespace TaleWorlds.Diamond.Server
{
    public enum DataSelectionPreference
    {
        Default,
        Consistent,
        Any
    }

    public interface ISession
    {
        Task<PeerId> GetPeerId(DataSelectionPreference dataSelectionPreference = DataSelectionPreference.Default);

        SessionKey GetSessionKey();

        /// <summary>
        /// Queues a message for the peer; the server that holds the peer's connection sends it.
        /// </summary>
        Task QueueMessage(Message message);

        Task<Message[]> TakeQueuedMessages();

        Task MarkAlive();

        Task<bool> GetTimedOut();
    }
}
