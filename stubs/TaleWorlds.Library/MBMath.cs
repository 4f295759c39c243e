// Stand-in for the engine library's maths helpers.
using System;

namespace TaleWorlds.Library
{
    public static class MBMath
    {
        public static void SinCos(float a, out float sa, out float ca)
        {
            sa = (float)Math.Sin(a);
            ca = (float)Math.Cos(a);
        }

        public static float Absf(float f)
        {
            return Math.Abs(f);
        }

        public static float ClampFloat(float value, float minValue, float maxValue)
        {
            return Math.Min(Math.Max(value, minValue), maxValue);
        }
    }
}
