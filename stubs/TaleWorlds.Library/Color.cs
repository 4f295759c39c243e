// Stand-in for the engine library's RGBA colour.
namespace TaleWorlds.Library
{
    public struct Color
    {
        public float Red;

        public float Green;

        public float Blue;

        public float Alpha;

        public Color(float red, float green, float blue, float alpha = 1f)
        {
            Red = red;
            Green = green;
            Blue = blue;
            Alpha = alpha;
        }

        /// <summary>
        /// Reads 0xAARRGGBB.
        /// </summary>
        public static Color FromUint(uint color)
        {
            return new Color(((color >> 16) & 0xFF) / 255f, ((color >> 8) & 0xFF) / 255f, (color & 0xFF) / 255f, ((color >> 24) & 0xFF) / 255f);
        }

        /// <summary>
        /// Reads "#RRGGBBAA".
        /// </summary>
        public static Color ConvertStringToColor(string color)
        {
            uint rgba = System.Convert.ToUInt32(color.TrimStart('#'), 16);
            return FromUint((rgba >> 8) | ((rgba & 0xFF) << 24));
        }

        /// <summary>
        /// Writes "#RRGGBBAA", the form ConvertStringToColor reads.
        /// </summary>
        public override string ToString()
        {
            return "#" + ToByte(Red).ToString("X2") + ToByte(Green).ToString("X2") + ToByte(Blue).ToString("X2") + ToByte(Alpha).ToString("X2");
        }

        private static byte ToByte(float channel)
        {
            return (byte)System.Math.Round(channel * 255f);
        }
    }
}
