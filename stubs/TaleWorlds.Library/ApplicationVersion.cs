// Stand-in for the engine library's version value that DependedModule carries.
namespace TaleWorlds.Library
{
    public struct ApplicationVersion
    {
    }
}
