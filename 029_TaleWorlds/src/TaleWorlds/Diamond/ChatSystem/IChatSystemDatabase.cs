using TaleWorlds.Diamond.Server;

namespace TaleWorlds.Diamond.ChatSystem
{
    /// <summary>
    /// The chat system's database, in memory or consistent.
    /// </summary>
    public interface IChatSystemDatabase : IDatabase
    {
    }
}
