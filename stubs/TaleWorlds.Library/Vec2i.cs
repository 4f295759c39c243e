// Stand-in for the engine library's 2D integer vector, which crosses to native code unread by the
// managed side.
namespace TaleWorlds.Library
{
    public struct Vec2i
    {
    }
}
