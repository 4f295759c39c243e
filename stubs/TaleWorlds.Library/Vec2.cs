// Stand-in for the engine library's 2D vector (smallest form: the screen positions the view models carry).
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

        public float Distance(Vec2 v)
        {
            return (float)System.Math.Sqrt((x - v.x) * (x - v.x) + (y - v.y) * (y - v.y));
        }
    }
}
