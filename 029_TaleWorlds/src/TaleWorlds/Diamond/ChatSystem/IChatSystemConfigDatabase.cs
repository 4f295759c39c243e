using TaleWorlds.Diamond.Server;

namespace TaleWorlds.Diamond.ChatSystem
{
    /// <summary>
    /// The chat system's config database, in memory or consistent.
    /// </summary>
    public interface IChatSystemConfigDatabase : IConfigDatabase
    {
    }
}
