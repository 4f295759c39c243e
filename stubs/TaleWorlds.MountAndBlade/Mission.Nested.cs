// Stand-in for a mission: its managed id and the nested types the engine's mission functions take.
using TaleWorlds.DotNet;

namespace TaleWorlds.MountAndBlade
{
    public partial class Mission : DotNetObject
    {
        public struct AgentCreationResult
        {
        }
    }
}
