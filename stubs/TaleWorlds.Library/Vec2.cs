// Stand-in for the engine library's 2D vector.
namespace TaleWorlds.Library
{
    public struct Vec2
    {
        public float x;

        public float y;

        public Vec2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }
    }
}
