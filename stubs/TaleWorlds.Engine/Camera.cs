// Stand-in for the engine's camera: where it is in the scene.
using TaleWorlds.Library;

namespace TaleWorlds.Engine
{
    public sealed class Camera
    {
        private Camera()
        {
        }

        public static Camera CreateCamera()
        {
            return new Camera();
        }

        public Vec3 Position { get; set; }
    }
}
