// Stand-in for the engine structs that cross to native code unread by the managed side (positions on
// the navigation mesh, collision capsules, navigation queries, sound parameters, fixed stack arrays).
namespace TaleWorlds.Engine
{
    public struct WorldPosition
    {
    }

    public struct CapsuleData
    {
    }

    public struct NavigationData
    {
    }

    public struct SoundEventParameter
    {
    }

    public static class EngineStackArray
    {
        public struct StackArray40Int
        {
        }
    }
}
