/*
 * Each game and editor tick, moves the entity onto the z = 0 plane near the last rendered camera
 * and turns it to face the horizontal part of the camera's negated up axis. Both tick methods
 * build the same frame from Scene.LastFinalRenderCameraFrame and write it with SetFrame, so the
 * entity follows the camera in play and in the editor. OnInit records the entity's starting offset
 * from the camera position.
 */
using TaleWorlds.Engine;
using TaleWorlds.Library;

namespace TaleWorlds.MountAndBlade
{
    public class AttachToCamera : ScriptComponentBehaviour
    {
        public Vec3 position_offset;

        protected internal override void OnInit()
        {
            base.OnInit();
            position_offset = GameEntity.GetFrame().origin - Scene.LastFinalRenderCameraPosition;
        }

        protected internal override void OnTick(float dt)
        {
            base.OnTick(dt);
            MatrixFrame cameraFrame = Scene.LastFinalRenderCameraFrame;
            var spectatorFrame = MatrixFrame.Identity;
            spectatorFrame.rotation.f = -cameraFrame.rotation.u;
            spectatorFrame.origin = cameraFrame.origin;
            // Uses forward before it is flattened. Example: a camera up of (0, 0.6, 0.8) gives
            // forward (0, -0.6, -0.8), so the origin moves 3.6 units toward negative y before z is
            // set to 0.
            spectatorFrame.origin.y += spectatorFrame.rotation.f.y * 6f;
            spectatorFrame.origin.z = 0f;

            // Rebuilds the basis around world up: s is forward cross up, normalized, and forward
            // becomes up cross s. This drops the vertical part of forward and leaves it unit
            // length, so forward (0, -0.6, -0.8) gives s (-1, 0, 0) and a final forward of (0, -1,
            // 0).
            spectatorFrame.rotation.u = new Vec3(0, 0, 1, -1);
            spectatorFrame.rotation.s = Vec3.CrossProduct(spectatorFrame.rotation.f, spectatorFrame.rotation.u);
            spectatorFrame.rotation.s.Normalize();
            spectatorFrame.rotation.f = Vec3.CrossProduct(spectatorFrame.rotation.u, spectatorFrame.rotation.s);

            GameEntity.SetFrame(ref spectatorFrame);
            base.OnTick(dt);
        }

        protected internal override void OnEditorTick(float dt)
        {
            // Builds the same frame as OnTick, step for step.
            MatrixFrame cameraFrame = Scene.LastFinalRenderCameraFrame;
            var spectatorFrame = MatrixFrame.Identity;

            spectatorFrame.rotation.f = -cameraFrame.rotation.u;
            spectatorFrame.origin = cameraFrame.origin;
            spectatorFrame.origin.y += spectatorFrame.rotation.f.y * 6f;
            spectatorFrame.origin.z = 0f;

            spectatorFrame.rotation.u = new Vec3(0, 0, 1, -1);
            spectatorFrame.rotation.s = Vec3.CrossProduct(spectatorFrame.rotation.f, spectatorFrame.rotation.u);
            spectatorFrame.rotation.s.Normalize();
            spectatorFrame.rotation.f = Vec3.CrossProduct(spectatorFrame.rotation.u, spectatorFrame.rotation.s);

            GameEntity.SetFrame(ref spectatorFrame);
            base.OnEditorTick(dt);
        }
    }
}
