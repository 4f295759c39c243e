/*
 * Builds scenes by hand: empty entities with scaled frames and script components created by name,
 * plus looter agents at set positions. Missions are opened on those scenes and moved forward by
 * ticking the session's module. The tests then read the script components' state, the entity's
 * frame and material, and the mission's agent list.
 */
using System.Collections.Generic;
using TaleWorlds.CampaignSystem;
using TaleWorlds.Core;
using TaleWorlds.Engine;
using TaleWorlds.Library;
using TaleWorlds.MountAndBlade;
using TaleWorlds.MountAndBlade.View.Missions;
using Tests.CampaignSystem;
using Xunit;

namespace Tests.Missions
{
    /// <summary>
    /// 031's mission objects on a mission's scene, ticked with the mission, and 013's capture point
    /// view.
    /// </summary>
    public class MissionObjectTests
    {
        /// <summary>
        /// The looter is placed on the ground plane, and its z comes from the two-argument Vec3.
        /// </summary>
        private static Agent Looter(Team team, float x, float y)
        {
            return new Agent(CampaignSession.Get<CharacterObject>("looter"), team) { Position = new Vec3(x, y) };
        }

        /// <summary>
        /// The rotation is identity and the frame is then scaled, so the scale gives the entity's
        /// size along each axis. For example, the flag's (1, 1, 4) makes it 4 high.
        /// </summary>
        private static GameEntity Entity(Scene scene, Vec3 origin, Vec3 scale)
        {
            GameEntity entity = GameEntity.CreateEmpty(scene);
            MatrixFrame frame = new MatrixFrame(Mat3.Identity, origin);
            frame.Scale(scale);
            entity.SetFrame(ref frame);
            return entity;
        }

        /// <summary>
        /// This returns whatever the callback set before GetTableauTextureSmall returned, or null
        /// if the callback has not fired by then.
        /// </summary>
        private static Texture TextureOf(Banner banner)
        {
            Texture texture = null;
            banner.GetTableauTextureSmall(t => texture = t);
            return texture;
        }

        [Fact]
        public void CapturePointFillsWithOpponentsAndEmptiesAndTheFlagShowsTheBannerOfTheSideAhead()
        {
            using CampaignSession session = new CampaignSession();
            Scene scene = Scene.CreateNewScene();
            GameEntity flag = Entity(scene, new Vec3(20f, 0f), new Vec3(1f, 1f, 4f));
            flag.AddComponent(MetaMesh.GetCopy("flag_mesh"));
            // The material is taken before the capture point is attached and ticked. The check
            // further down uses it to show that the point swaps in a material of its own instead
            // of writing to the scene's.
            Material sceneMaterial = flag.GetFirstMesh().GetMaterial();
            CapturePoint point = (CapturePoint)flag.CreateAndAddScriptComponent("CapturePoint");
            // The defenders own the point, so attackers count as opponents and defenders as
            // owners.
            point.SetEditorVariable("Side", BattleSideEnum.Defender);
            Team attackers = new Team(BattleSideEnum.Attacker), defenders = new Team(BattleSideEnum.Defender);
            // All three start at least 20 from the flag at (20, 0), so the first frame has nobody
            // on it.
            Agent attacker = Looter(attackers, 0f, 0f), secondAttacker = Looter(attackers, 0f, -5f), defender = Looter(defenders, 0f, 5f);
            Mission.OpenNew(scene, new[] { attackers, defenders }, new[] { attacker, secondAttacker, defender }, new MissionCapturePointView());
            Banner attackerBanner = new Banner("attacker"), defenderBanner = new Banner("defender");
            Texture FlagTexture() => flag.GetFirstMesh().GetMaterial().GetTexture(Material.MBTextureType.DiffuseMap2);
            // 1.25 s frames: each opponent on the flag moves the progress up a quarter, each owner
            // two quarters down, an empty flag one quarter down.
            void Run(int frames, float expectedProgress)
            {
                for (int i = 0; i < frames; i++)
                {
                    session.Module.Tick(1.25f);
                }
                Assert.Equal(expectedProgress, point.Progress);
            }

            // With an empty flag the progress would drop a quarter, but it stays at 0, which is
            // its floor.
            Run(1, 0f);
            // The banners are set after the first frame, with the defenders ahead, so the defender
            // banner goes on the flag.
            point.SetTableauBanners(attackerBanner, defenderBanner);
            Assert.Same(TextureOf(defenderBanner), FlagTexture());
            Assert.Null(sceneMaterial.GetTexture(Material.MBTextureType.DiffuseMap2));

            // One attacker on the flag moves the progress from 0 to 0.25.
            attacker.Position = new Vec3(20.5f, 1f);
            Run(1, 0.25f);
            // The flag sinks by the progress times half its height (4).
            Assert.Equal(-0.5f, flag.GlobalPosition.z, 4);
            Run(1, 0.5f);
            Assert.Same(TextureOf(defenderBanner), FlagTexture());
            Run(1, 0.75f);
            // At 0.5 the defender banner still shows, and at 0.75 the attacker's shows, so the
            // banner switches once the progress is above a half.
            Assert.Same(TextureOf(attackerBanner), FlagTexture());

            attacker.Position = new Vec3(0f, 0f);
            // The attacker has left and the flag is empty, so the progress drops from 0.75 to 0.5
            // and the banner goes back to the defenders.
            Run(1, 0.5f);
            Assert.Same(TextureOf(defenderBanner), FlagTexture());
            attacker.Position = new Vec3(19f, -1f);
            defender.Position = new Vec3(21f, 0f);
            // One attacker and one defender are on the flag: a quarter up and two quarters down
            // takes 0.5 to 0.25.
            Run(1, 0.25f);
            secondAttacker.Position = new Vec3(20f, 1.5f);
            // Two attackers match one defender (two quarters up, two down), so the progress holds
            // at 0.25.
            Run(1, 0.25f);

            defender.Position = new Vec3(0f, 5f);
            // With only the two attackers on the flag, 0.25 rises to 0.75. The next frame would
            // pass 1, and the test expects the progress back at 0 with the point now on the
            // attacker side.
            Run(1, 0.75f);
            Run(1, 0f);
            Assert.Equal(BattleSideEnum.Attacker, point.Side);
            Assert.True(point.IsCapturedByOpponents);
            Assert.Same(TextureOf(attackerBanner), FlagTexture());
        }

        [Fact]
        public void BattleFadeOutPointFadesTheDefendersInsideItsVolume()
        {
            using CampaignSession session = new CampaignSession();
            Scene scene = Scene.CreateNewScene();
            // The volume is scaled 4 by 4 by 2 around (10, 0). The defender at (11.5, -1.5) is
            // inside it and the one at (12.5, 0) is outside; the attacker is inside but is not a
            // defender.
            Entity(scene, new Vec3(10f, 0f), new Vec3(4f, 4f, 2f)).CreateAndAddScriptComponent("BattleFadeOutPoint");
            Team attackers = new Team(BattleSideEnum.Attacker), defenders = new Team(BattleSideEnum.Defender);
            Agent inside = Looter(defenders, 11.5f, -1.5f), outside = Looter(defenders, 12.5f, 0f), attacker = Looter(attackers, 10f, 0f);
            Mission mission = Mission.OpenNew(scene, new[] { attackers, defenders }, new[] { inside, outside, attacker });

            // A single half-second tick is enough for the fade to run.
            session.Module.Tick(0.5f);

            // Only the faded defender is removed; the others stay in their original order.
            Assert.Equal(new[] { outside, attacker }, mission.Agents);
            Assert.Equal(AgentState.Deleted, inside.State);
        }

        [Fact]
        public void BricoleIsATrebuchetWithoutTargetOrTexts()
        {
            // The bricole is built on an empty entity in a new scene, with no mission or session,
            // so these getters need neither.
            Bricole bricole = (Bricole)GameEntity.CreateEmpty(Scene.CreateNewScene()).CreateAndAddScriptComponent("Bricole");

            Assert.Same(DefaultSiegeEngineTypes.Trebuchet, bricole.GetSiegeEngineType());
            Assert.Equal(TargetFlags.None, bricole.GetTargetFlags());
            Assert.Equal(0f, bricole.GetTargetValue(new List<Vec3> { new Vec3(1f, 2f) }));
            Assert.Equal("", bricole.GetDescriptionText());
            Assert.Equal("", bricole.GetActionTextForStandingPoint(null).ToString());
        }
    }
}
