/*
 * Builds four groups of child entities on init, which also runs from OnEditorInit: point lights
 * and three sets of body meshes. Each tick then animates them from the application clock and the
 * frame time. Lights change colour with a sine of time, rotating children turn about their up
 * axis, and scaling children grow and shrink between set bounds. The lists and flag arrays share
 * one index per child, so they must all hold entityCount entries.
 */
using System;
using System.Collections.Generic;
using TaleWorlds.DotNet;
using TaleWorlds.Engine;
using TaleWorlds.Library;

namespace TaleWorlds.MountAndBlade
{
    public class EngineFeatureTest : ScriptComponentBehaviour
    {
        /// <summary>
        /// Number of children created in each group.
        /// </summary>
        public const int entityCount = 10;
        private List<GameEntity> lightEntities = new List<GameEntity>();
        private List<GameEntity> rotatingEntities = new List<GameEntity>();
        private List<GameEntity> scalingEntities = new List<GameEntity>();
        private List<GameEntity> movingEntities = new List<GameEntity>();

        /// <summary>
        /// One grow-or-shrink flag per scaling child. It flips when the x scale leaves the range
        /// 0.5 to 1.0.
        /// </summary>
        private bool[] isScalingPositive;
        private bool[] isMovingPositive;

        /// <summary>
        /// Runs the same setup in the editor so the test is visible without starting a mission.
        /// </summary>
        protected internal override void OnEditorInit()
        {
            base.OnEditorInit();
            OnInit();
        }

        protected internal override void OnInit()
        {
            base.OnInit();

            isScalingPositive = new bool[entityCount];
            isMovingPositive = new bool[entityCount];

            // Child i sits i units from the parent: lights along +x at height 1, rotating meshes
            // along +y, scaling meshes along -x and the last group along -y.
            for (int i = 0; i < entityCount; i++)
            {
                var lightEntity = GameEntity.CreateEmpty(Scene);
                GameEntity.AddChild(lightEntity);
                var lightComponent = Light.CreatePointLight(2f);
                lightComponent.Intensity = 1f;
                lightEntity.AddLight(lightComponent);
                lightEntities.Add(lightEntity);
                lightEntity.SetLocalPosition(new Vec3(i, 0, 1));

                var rotatingEntity = GameEntity.CreateEmpty(Scene);
                GameEntity.AddChild(rotatingEntity);
                rotatingEntity.AddComponent(MetaMesh.GetCopy("body_male_a"));
                rotatingEntities.Add(rotatingEntity);
                rotatingEntity.SetLocalPosition(new Vec3(0, i, 0));

                var scalingEntity = GameEntity.CreateEmpty(Scene);
                GameEntity.AddChild(scalingEntity);
                scalingEntity.AddComponent(MetaMesh.GetCopy("body_male_a"));
                scalingEntities.Add(scalingEntity);
                scalingEntity.SetLocalPosition(new Vec3(-i, 0, 0));

                var movingEntity = GameEntity.CreateEmpty(Scene);
                GameEntity.AddChild(movingEntity);
                movingEntity.AddComponent(MetaMesh.GetCopy("body_male_a"));
                movingEntities.Add(movingEntity);
                movingEntity.SetLocalPosition(new Vec3(0, -i, 0));

                isScalingPositive[i] = false;
                isMovingPositive[i] = false;
            }

            // The flag is added to every child after all of them are created.
            lightEntities.ForEach(t => t.EntityFlags |= EntityFlags.IgnoreLODParamSettingForAll);
            rotatingEntities.ForEach(t => t.EntityFlags |= EntityFlags.IgnoreLODParamSettingForAll);
            scalingEntities.ForEach(t => t.EntityFlags |= EntityFlags.IgnoreLODParamSettingForAll);
            movingEntities.ForEach(t => t.EntityFlags |= EntityFlags.IgnoreLODParamSettingForAll);
        }

        protected internal override void OnTick(float dt)
        {
            base.OnTick(dt);
            for (int i = 0; i < entityCount; i++)
            {
                // The value stays within -1 to 1, and its frequency grows with the index.
                var colorMultiplier = (float)Math.Sin(Time.ApplicationTime * (i + 1));
                // Channel weights rotate with i % 3. Example: i = 1 gives (100, 200, 0) times the
                // sine value, which is negative for half of each cycle.
                lightEntities[i].GetLight().LightColor = new Vec3(i % 3 * colorMultiplier * 100, ((i + 1) % 3) * colorMultiplier * 100, ((i + 2) % 3) * colorMultiplier * 100);

                var rotatingEntity = rotatingEntities[i];
                MatrixFrame frame = rotatingEntity.GetFrame();
                // Child i turns i radians per second, so child 0 stays still.
                frame.rotation.RotateAboutUp(1f * dt * i);
                rotatingEntity.SetFrame(ref frame);

                var scalingEntity = scalingEntities[i];
                MatrixFrame scalingFrame = scalingEntity.GetFrame();
                // The step is dt times the sine value, so its sign depends on both the flag and
                // the sine.
                Vec3 scaleVector = scalingFrame.rotation.GetScaleVector();
                if (isScalingPositive[i])
                    scaleVector = scaleVector + new Vec3(dt * colorMultiplier, dt * colorMultiplier, dt * colorMultiplier);
                else
                    scaleVector = scaleVector - new Vec3(dt * colorMultiplier, dt * colorMultiplier, dt * colorMultiplier);
                // Only the x component is tested against the bounds.
                if (scaleVector.x < 0.5f)
                {
                    isScalingPositive[i] = true;
                }
                else if (scaleVector.x > 1.0f)
                {
                    isScalingPositive[i] = false;
                }

                // Rotation is reset to identity before scaling, so the frame holds only the new
                // scale.
                scalingFrame.rotation = Mat3.Identity;
                scalingFrame.Scale(scaleVector);

                scalingEntity.SetFrame(ref scalingFrame);
            }
        }

        protected internal override void OnEditorTick(float dt)
        {
            base.OnEditorTick(dt);
            OnTick(dt);
        }

        /// <summary>
        /// Returns true.
        /// </summary>
        protected internal override bool IsOnlyVisual()
        {
            return true;
        }
    }
}
