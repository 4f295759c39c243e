// Stand-in for the scene editor and its debug drawing: the stand-in has no editor window, so no
// entity is ever selected, and the stand-in renderer draws nothing.
using TaleWorlds.Engine;
using TaleWorlds.Library;

namespace TaleWorlds.MountAndBlade
{
    public static class MBEditor
    {
        public static bool IsEntitySelected(GameEntity entity)
        {
            return false;
        }
    }

    public static class DebugExtensions
    {
        public static void RenderDebugCircleOnTerrain(Scene scene, MatrixFrame frame, float radius, uint color, bool depthCheck = true, bool isDotted = false)
        {
        }
    }
}
