/*
 * Each test builds a scene, adds scripts to empty entities by class name, and sets editor
 * variables by field-name strings. It then drives the scene with Render and Tick, or calls script
 * methods directly, and checks frames, children, materials or script fields. Ticks accumulate
 * time, so later assertions depend on the sum of all earlier dt values. Some editor-variable
 * setters act at once, without a tick, and the tests assert on them right away.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using TaleWorlds.Engine;
using TaleWorlds.Library;
using TaleWorlds.MountAndBlade;
using Xunit;

namespace Tests.Engine
{
    /// <summary>
    /// The engine scripts on a stand-in scene: created by class name on an entity, given their
    /// editor fields, then ticked as the engine (or its editor) would.
    /// </summary>
    public class EngineScriptTests
    {
        /// <summary>
        /// The script is created from the type's simple name, so the class name must be the one
        /// CreateAndAddScriptComponent resolves; if the returned component is another type, the
        /// cast throws.
        /// </summary>
        private static T AddScript<T>(GameEntity entity) where T : ScriptComponentBehaviour
        {
            return (T)entity.CreateAndAddScriptComponent(typeof(T).Name);
        }

        /// <summary>
        /// Each component is compared to four decimal places, which absorbs the float error of the
        /// trigonometric expectations.
        /// </summary>
        private static void AssertVec(float x, float y, float z, Vec3 v)
        {
            Assert.Equal(x, v.x, 4);
            Assert.Equal(y, v.y, 4);
            Assert.Equal(z, v.z, 4);
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void AttachToCameraFollowsTheCamera(bool editor)
        {
            // The theory runs once with an editor scene and once without, so camera following must
            // work in both.
            Scene scene = Scene.CreateNewScene(editor);
            GameEntity entity = GameEntity.CreateEmpty(scene);
            AddScript<AttachToCamera>(entity);
            // A camera looks along its -u axis: here along +y.
            Mat3 lookingNorth = new Mat3(new Vec3(1f, 0f, 0f), new Vec3(0f, 0f, 1f), new Vec3(0f, -1f, 0f));

            // The camera sits at (10, 20, 5) looking along +y.
            scene.Render(new MatrixFrame(lookingNorth, new Vec3(10f, 20f, 5f)));
            scene.Tick(0.1f);
            // Copied before the second render moves the camera.
            MatrixFrame first = entity.GetFrame();
            scene.Render(new MatrixFrame(lookingNorth, new Vec3(-4f, 2f, 8f)));
            scene.Tick(0.1f);

            // The entity lands 6 units ahead of the camera along its view and at z 0: (10, 20+6,
            // 0), then (−4, 2+6, 0) for the second camera, whose height 8 is also dropped.
            AssertVec(10f, 26f, 0f, first.origin);
            AssertVec(-4f, 8f, 0f, entity.GetFrame().origin);
            // The entity stays upright, forward +y, up +z and side +x, even though the camera's
            // own up axis points along −y.
            AssertVec(0f, 1f, 0f, entity.GetFrame().rotation.f);
            AssertVec(0f, 0f, 1f, entity.GetFrame().rotation.u);
            AssertVec(1f, 0f, 0f, entity.GetFrame().rotation.s);
        }

        [Fact]
        public void FactorAlphaTestScriptSetsAlphaFromTimeOnCopiedMaterials()
        {
            Scene scene = Scene.CreateNewScene();
            GameEntity entity = GameEntity.CreateEmpty(scene);
            entity.AddComponent(MetaMesh.GetCopy("flag_mesh"));
            // Captured before the script runs, so later assertions can tell the mesh's material
            // apart from the shared one.
            Material shared = entity.GetFirstMesh().GetMaterial();
            AddScript<FactorAlphaTestScript>(entity);

            scene.Tick(0.5f);
            float firstAlpha = entity.Alpha;
            scene.Tick(2f);

            // Alpha follows |sin t| of accumulated time: after 0.5 s it is |sin 0.5|, and after
            // another 2 s it is |sin 2.5|.
            Assert.Equal(Math.Abs(Math.Sin(0.5)), firstAlpha, 5);
            Assert.Equal(Math.Abs(Math.Sin(2.5)), entity.Alpha, 5);
            // The mesh now holds a different material object while the shared one keeps
            // NoAlphaBlend, so the blend mode is set only on a copy.
            Assert.NotSame(shared, entity.GetFirstMesh().GetMaterial());
            Assert.Equal(Material.MBAlphaBlendMode.HaftAlphaBlendAlphaTestF, entity.GetFirstMesh().GetMaterial().AlphaBlendMode);
            Assert.Equal(Material.MBAlphaBlendMode.NoAlphaBlend, shared.AlphaBlendMode);
        }

        [Fact]
        public void EngineFeatureTestSpawnsItsLightsAndMeshesAndAnimatesThem()
        {
            Scene scene = Scene.CreateNewScene();
            GameEntity entity = GameEntity.CreateEmpty(scene);
            AddScript<EngineFeatureTest>(entity);

            scene.Tick(0.5f);

            // The script spawns 40 children on the first tick, 10 with lights and 30 with the
            // body_male_a meta-mesh.
            Assert.Equal(40, entity.Children.Count);
            Assert.All(entity.Children, child => Assert.True(child.EntityFlags.HasFlag(EntityFlags.IgnoreLODParamSettingForAll)));
            List<GameEntity> lights = entity.Children.Where(child => child.GetLight() != null).ToList();
            Assert.Equal(10, lights.Count);
            Assert.All(lights, light => Assert.Equal(1f, light.GetLight().Intensity));
            Assert.Equal(30, entity.Children.Count(child => child.GetComponentCount(GameEntity.ComponentType.MetaMesh) == 1 && child.GetMetaMesh(0).Name == "body_male_a"));
            // Light 0 has no red and twice as much blue as green.
            Vec3 color = lights[0].GetLight().LightColor;
            Assert.Equal(0f, color.x);
            Assert.Equal(2f * color.y, color.z, 3);
            // Rotating entity i turns i rad/s about up; scaling entities start at 1 and shrink or grow.
            AssertVec(-(float)Math.Sin(1.0), (float)Math.Cos(1.0), 0f, entity.Children[4 * 2 + 1].GetFrame().rotation.f);
            AssertVec(0f, 1f, 0f, entity.Children[1].GetFrame().rotation.f);
            // Child 10's x scale has moved off 1 after 0.5 s while its origin stays at (−2, 0, 0).
            Assert.NotEqual(1f, entity.Children[4 * 2 + 2].GetFrame().rotation.GetScaleVector().x);
            AssertVec(-2f, 0f, 0f, entity.Children[4 * 2 + 2].GetFrame().origin);
        }

        [Fact]
        public void RegionInfoEntityCopiesItsFieldsAndRegionsBlendByWeight()
        {
            Scene scene = Scene.CreateNewScene(true);
            GameEntity first = GameEntity.CreateEmpty(scene);
            GameEntity second = GameEntity.CreateEmpty(scene);
            RegionInfoEntity firstRegion = AddScript<RegionInfoEntity>(first);
            RegionInfoEntity secondRegion = AddScript<RegionInfoEntity>(second);
            // Values are set by field-name strings; channels left unset read back as 0 in the
            // checks below.
            firstRegion.SetEditorVariable("ambientColorR", 0.5f);
            firstRegion.SetEditorVariable("sunColorB", 0.25f);
            firstRegion.SetEditorVariable("fogColorG", 0.75f);
            firstRegion.SetEditorVariable("fogCoef", 2f);
            firstRegion.SetEditorVariable("regionPower", 3f);
            secondRegion.SetEditorVariable("ambientColorR", 1f);

            // The tick copies the editor fields into each script's rInfo, which the first five
            // assertions read.
            scene.Tick(0.1f);
            RegionInfo blended = new RegionInfo();
            // Equal weights of 0.5: ambient red blends to 0.5·0.5 + 0.5·1 = 0.75, and fog
            // coefficient comes out at 1 although the first region alone has 2.
            blended.Blend(new List<KeyValuePair<GameEntity, float>> { new KeyValuePair<GameEntity, float>(first, 0.5f), new KeyValuePair<GameEntity, float>(second, 0.5f) });

            AssertVec(0.5f, 0f, 0f, firstRegion.rInfo.AmbientColor);
            AssertVec(0f, 0f, 0.25f, firstRegion.rInfo.SunColor);
            AssertVec(0f, 0.75f, 0f, firstRegion.rInfo.FogColor);
            Assert.Equal(2f, firstRegion.rInfo.FogCoefficient);
            Assert.Equal(3f, firstRegion.rInfo.RegionPower);
            AssertVec(0.75f, 0f, 0f, blended.AmbientColor);
            Assert.Equal(1f, blended.FogCoefficient);
        }

        [Fact]
        public void UnitTestScriptRotatesAndAnswersEditorEdits()
        {
            Scene scene = Scene.CreateNewScene(true);
            GameEntity entity = GameEntity.CreateEmpty(scene);
            entity.AddComponent(MetaMesh.GetCopy("cube"));
            GameEntity other = GameEntity.CreateEmpty(scene);
            UnitTestScript script = AddScript<UnitTestScript>(entity);
            // Starts at (1, 2, 3) with no rotation; the edits below measure from this frame.
            MatrixFrame start = new MatrixFrame(Mat3.Identity, new Vec3(1f, 2f, 3f));
            entity.SetFrame(ref start);

            script.SetEditorVariable("rotationValue", 10f);
            script.SetEditorVariable("rotateEnabled", true);
            scene.Tick(0.5f);
            // With rotationValue 10, the side axis after 0.5 s is turned 0.5 rad about y, from (1,
            // 0, 0) to (cos 0.5, 0, −sin 0.5).
            AssertVec((float)Math.Cos(0.5), 0f, -(float)Math.Sin(0.5), entity.GetFrame().rotation.s);

            // Setting this variable adds a second meta-mesh straight away, placed 3 units along x.
            script.SetEditorVariable("giveMeshToMe", MetaMesh.GetCopy("sword"));
            Assert.Equal(2, entity.GetComponentCount(GameEntity.ComponentType.MetaMesh));
            AssertVec(3f, 0f, 0f, entity.GetMetaMesh(1).Frame.origin);

            Texture texture = Texture.GetFromResource("banner_texture");
            // The texture becomes the diffuse map of the first mesh in that second meta-mesh.
            script.SetEditorVariable("textureMe", texture);
            Assert.Same(texture, entity.GetMetaMesh(1).GetMeshAtIndex(0).GetMaterial().GetTexture(Material.MBTextureType.DiffuseMap));

            script.SetEditorVariable("bringEntityToMe", other);
            // The other entity is moved 3 units above this one: (1, 2, 3+3).
            AssertVec(1f, 2f, 6f, other.GetGlobalFrame().origin);

            // The value is null; setting the variable alone moves the entity to the global origin.
            script.SetEditorVariable("takeMeToOrigin", null);
            AssertVec(0f, 0f, 0f, entity.GetGlobalFrame().origin);

            script.SetEditorVariable("rotateEnabled", false);
            entity.AddTag("new_tag");
            scene.Tick(0.5f);
            scene.Tick(0.5f);
            // With rotation off and the tag added, two ticks leave the x scale at 1.001², one
            // factor of 1.001 per tick.
            Assert.Equal(1.001f * 1.001f, entity.GetFrame().rotation.GetScaleVector().x, 5);
        }

        [Fact]
        public void LumberjackBuildsItsSkeletonOnce()
        {
            Scene scene = Scene.CreateNewScene();
            GameEntity entity = GameEntity.CreateEmpty(scene);
            entity.AddComponent(MetaMesh.GetCopy("lumberjack_body"));
            AddScript<Lumberjack>(entity);

            // Two ticks: the single component and single bone mesh checked below show the skeleton
            // is not built twice.
            scene.Tick(0.1f);
            scene.Tick(0.1f);

            Assert.Equal("human_skeleton", entity.Skeleton.Name);
            Assert.Equal("lumberjack", entity.Skeleton.GetAnimationAtChannel(0));
            Assert.Equal("lumberjack_body", Assert.Single(entity.Skeleton.Components).Name);
            KeyValuePair<sbyte, MetaMesh> hatchet = Assert.Single(entity.Skeleton.BoneMeshes);
            // Bone 27 carries the hatchet meta-mesh.
            Assert.Equal(27, hatchet.Key);
            Assert.Equal("peasent_hatchet", hatchet.Value.Name);
        }

        [Fact]
        public void ScriptsAreInitialisedOnceAndDebugPrinterTakesTheEntityName()
        {
            Scene scene = Scene.CreateNewScene(true);
            GameEntity entity = GameEntity.CreateEmpty(scene);
            entity.Name = "gate_marker";
            DebugPrinter3d printer = AddScript<DebugPrinter3d>(entity);
            printer.SetEditorVariable("useName", true);
            Scene gameScene = Scene.CreateNewScene();
            AddScript<MBTestEntity>(GameEntity.CreateEmpty(gameScene));
            // Console.Error is swapped for a StringWriter and restored in finally, so a failing
            // tick cannot leave later tests writing into this log.
            TextWriter error = Console.Error;
            StringWriter log = new StringWriter();
            Console.SetError(log);
            try
            {
                gameScene.Tick(0.1f);
                gameScene.Tick(0.1f);
                scene.Tick(0.1f);
            }
            finally
            {
                Console.SetError(error);
            }

            // Two ticks of the game scene yield exactly one OnInit line, so the script is
            // initialised once.
            Assert.Single(log.ToString().Split('\n'), line => line.Contains("MBTestEntity : OnInit called."));
            // With useName set, ticking the editor scene copies the entity's name into debug_log.
            Assert.Equal("gate_marker", printer.debug_log);
        }

        [Fact]
        public void BasicCritterAIPicksATaggedPointAndHeadsForIt()
        {
            Scene scene = Scene.CreateNewScene(true);
            GameEntity critter = GameEntity.CreateEmpty(scene);
            BasicCritterAI ai = AddScript<BasicCritterAI>(critter);
            foreach (Vec3 point in new[] { new Vec3(3f, 0f, 0f), new Vec3(0f, 4f, 0f) })
            {
                GameEntity movePoint = GameEntity.CreateEmpty(scene);
                movePoint.AddTag("critter_move_point");
                movePoint.SetLocalPosition(point);
            }

            // Tags are read before any target is chosen; the two tagged points lie on +x and +y
            // from the critter at the origin.
            ai.ReadTags();
            ai.DecideNextTarget();
            Vec3 first = ai.DirectionToGo();
            ai.DecideNextTarget();
            Vec3 second = ai.DirectionToGo();

            Assert.Equal(1f, first.Length, 4);
            // Perpendicular directions mean the second decision picked the other point, since the
            // directions to the two points are +x and +y.
            Assert.Equal(0f, Vec3.DotProduct(first, second), 4);
            Assert.False(ai.IsDestinationReached());
        }

        [Fact]
        public async Task BasicCritterAIWithOnePointKeepsIt()
        {
            Scene scene = Scene.CreateNewScene(true);
            BasicCritterAI ai = AddScript<BasicCritterAI>(GameEntity.CreateEmpty(scene));
            GameEntity movePoint = GameEntity.CreateEmpty(scene);
            movePoint.AddTag("critter_move_point");
            movePoint.SetLocalPosition(new Vec3(3f, 0f, 0f));

            ai.ReadTags();
            ai.DecideNextTarget();
            // Run on a pool thread so a call that never returns fails the test: if the 5 s delay
            // finishes first, WhenAny returns it and Assert.Same fails.
            Task decide = Task.Run(ai.DecideNextTarget);
            Assert.Same(decide, await Task.WhenAny(decide, Task.Delay(5000)));
            // The only point, at +x, stays the target.
            Assert.Equal(1f, ai.DirectionToGo().x, 4);
        }
    }
}
