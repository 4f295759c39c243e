// Stand-in for the engine library's float and int maths.
namespace TaleWorlds.Library
{
    public static class MathF
    {
        public static int Max(int a, int b)
        {
            return a > b ? a : b;
        }

        public static int Min(int a, int b)
        {
            return a < b ? a : b;
        }

        public static float Clamp(float value, float minValue, float maxValue)
        {
            return value < minValue ? minValue : (value > maxValue ? maxValue : value);
        }

        public static float Pow(float x, float y)
        {
            return (float)System.Math.Pow(x, y);
        }
    }
}
