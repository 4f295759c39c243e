// Stand-in for the engine's light: intensity and colour.
using TaleWorlds.Library;

namespace TaleWorlds.Engine
{
    public sealed class Light : GameEntityComponent
    {
        private Light()
        {
        }

        public float Intensity { get; set; }

        public Vec3 LightColor { get; set; }

        public static Light CreatePointLight(float lightRadius)
        {
            return new Light();
        }
    }
}
