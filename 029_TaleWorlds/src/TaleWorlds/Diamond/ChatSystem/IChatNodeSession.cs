using TaleWorlds.Diamond.Server;

namespace TaleWorlds.Diamond.ChatSystem
{
    /// <summary>
    /// A chat node's session with the manager: its key names the node a room lives on, and
    /// messages queued on it go to that node.
    /// </summary>
    public interface IChatNodeSession : ISession
    {
    }
}
