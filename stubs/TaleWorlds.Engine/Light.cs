// Stand-in for the engine's light: radius, intensity and colour.
using TaleWorlds.Library;

namespace TaleWorlds.Engine
{
    public sealed class Light : GameEntityComponent
    {
        private Light(float radius)
        {
            Radius = radius;
        }

        public float Radius { get; }

        public float Intensity { get; set; }

        public Vec3 LightColor { get; set; }

        public static Light CreatePointLight(float lightRadius)
        {
            return new Light(lightRadius);
        }
    }
}
