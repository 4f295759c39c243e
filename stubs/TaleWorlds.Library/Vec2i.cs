// Stand-in for the engine library's 2D integer vector.
namespace TaleWorlds.Library
{
    public struct Vec2i
    {
        public int X;

        public int Y;

        public Vec2i(int x, int y)
        {
            X = x;
            Y = y;
        }
    }
}
