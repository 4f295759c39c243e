/*
 * Each tick computes a point 3 units above the entity's global position and a colour from the
 * three component fields. When useName is set, it copies the entity's name into debug_log. The
 * editor tick runs the same code.
 */
using TaleWorlds.DotNet;
using TaleWorlds.Engine;
using TaleWorlds.Library;
using TaleWorlds.InputSystem;
using Debug = TaleWorlds.Library.Debug;

namespace TaleWorlds.MountAndBlade
{
    public class DebugPrinter3d : ScriptComponentBehaviour
    {
        public string debug_log = "";
        public float ColorRedComponent = 1f;
        public float ColorGreenComponent = 0f;
        public float ColorBlueComponent = 0f;
        public bool useName = false;

        protected internal override void OnTick(float dt)
        {
            base.OnTick(dt);
            MatrixFrame globalFrame = GameEntity.GetGlobalFrame();
            globalFrame.origin.z += 3f;
            if (useName)
            {
                debug_log = GameEntity.Name;
            }
            Vec3 debug_color = new Vec3(ColorRedComponent, ColorGreenComponent, ColorBlueComponent, 1f);
        }

        protected internal override void OnEditorTick(float dt)
        {
            OnTick(dt);
        }
    }
}
