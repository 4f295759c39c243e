// Stand-in for a mission agent: for now only its managed id and the nested types the engine's agent
// functions take.
using TaleWorlds.DotNet;

namespace TaleWorlds.MountAndBlade
{
    public partial class Agent : DotNetObject
    {
        public enum UsageDirection
        {
        }

        public enum MovementControlFlag : uint
        {
        }

        public enum GuardMode
        {
        }

        public enum AIStateFlag : uint
        {
        }

        public enum ControllerType
        {
        }

        public enum EventControlFlag : uint
        {
        }
    }
}
