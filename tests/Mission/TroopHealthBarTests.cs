/*
 * Runs battles with the TroopHealthBar mod and reads the fill bars of its single Gauntlet movie.
 * Tests compare the number, colour and fill of the bars with the agents, their hits and the combat
 * camera's position, and they drive the mod's Config.xml: deleting it so defaults are written,
 * writing it before a session, or rewriting it during one and reloading with the H key. Dispose
 * deletes the file after each test.
 */
using System;
using System.IO;
using System.Linq;
using TaleWorlds.CampaignSystem;
using TaleWorlds.Core;
using TaleWorlds.Engine.GauntletUI;
using TaleWorlds.Engine.Screens;
using TaleWorlds.GauntletUI.BaseTypes;
using TaleWorlds.GauntletUI.ExtraWidgets;
using TaleWorlds.InputSystem;
using TaleWorlds.Library;
using TaleWorlds.MountAndBlade;
using TaleWorlds.MountAndBlade.GauntletUI;
using TaleWorlds.MountAndBlade.View.Screen;
using Tests.CampaignSystem;
using TroopHealthBar;
using Xunit;

namespace Tests.Missions
{
    public class TroopHealthBarTests : IDisposable
    {
        /// <summary>
        /// The path is under the game's module folder, not beside the test assembly, so a file left
        /// behind would affect later sessions.
        /// </summary>
        private static readonly string ConfigPath = Path.Combine(GameFolder.Root, "game", "Modules", "TroopHealthBar", "Config.xml");

        private static MissionScreen Screen
        {
            get { return (MissionScreen)ScreenManager.TopScreen; }
        }

        /// <summary>
        /// The bars the "UnitStatus" movie shows.
        /// </summary>
        private static FillBarWidget[] Bars
        {
            get
            {
                // The bars are taken to be the only movie on the only Gauntlet layer, and every
                // child of its root is cast to FillBarWidget.
                Widget list = Screen.Layers.OfType<GauntletLayer>().Single().Movies.Single().RootWidget;
                return Enumerable.Range(0, list.ChildCount).Select(i => (FillBarWidget)list.GetChild(i)).ToArray();
            }
        }

        [Fact]
        public void AMissionShowsABarPerAgentWithTheDefaultsWrittenToTheConfig()
        {
            // The file is deleted before the session so the mod has to create it from its
            // defaults.
            File.Delete(ConfigPath);
            using CampaignSession session = new CampaignSession("TroopHealthBar");
            Battle battle = new Battle(new[] { "recruit" }, new[] { 5f, 30f });

            Assert.Contains("<DistanceCutOff>100</DistanceCutOff>", File.ReadAllText(ConfigPath));
            Assert.NotNull(battle.Mission.GetMissionBehaviour<UnitStatusMissionView>());
            // There are four agents and three bars: the recruit, then the enemies at 5 and 30. The
            // player has none, and the enemy at 30 is within the default cut-off of 100.
            Assert.Equal(3, Bars.Length);
            // Allies take the config's colours, enemies their banner's.
            Assert.Equal(new[] { "#2222FFFF", "#A03030FF", "#A03030FF" }, Bars.Select(bar => bar.GetChild(0).Color.ToString()));

            // HitAgent takes the victim first. The player's 30 damage shows at once on the near
            // enemy's bar without a tick.
            battle.Mission.HitAgent(battle.Enemies[0], battle.Player, 30);
            Assert.Equal(new[] { 100f, 70f, 100f }, Bars.Select(bar => bar.InitialAmountAsFloat));
            // The recruit's 200-damage hit removes its bar, leaving both enemies.
            battle.Mission.HitAgent(battle.Allies[0], battle.Enemies[0], 200);
            Assert.Equal(new[] { 70f, 100f }, Bars.Select(bar => bar.InitialAmountAsFloat));

            // With no pause menu in the mission the toggle key reloads nothing.
            Input.ReleaseKey(InputKey.H);
            Battle.Run(session, 0.5f);
            Assert.Equal(0, session.Count("Reloading Config"));
        }

        [Fact]
        public void TheConfigsFlagsHitsAndDistanceDecideWhichAgentsHaveBars()
        {
            // The cut-off of 20 drops the enemy at 30. With ally bars off the recruit has none,
            // yet Borin keeps his.
            File.WriteAllText(ConfigPath, "<HealthBarConfig><AllyHealthBars>false</AllyHealthBars><DistanceCutOff>20</DistanceCutOff></HealthBarConfig>");
            using CampaignSession session = new CampaignSession("TroopHealthBar");
            Battle battle = new Battle(new[] { "recruit", "wanderer_borin" }, new[] { 5f, 30f });
            Agent recruit = battle.Allies[0];

            // The hero ally and the near enemy.
            Assert.Equal(2, Bars.Length);
            battle.Mission.HitAgent(recruit, battle.Enemies[0], 10);
            Assert.Equal(2, Bars.Length);
            // After being hit by the player, the recruit gets a bar added after the others, at 80.
            battle.Mission.HitAgent(recruit, battle.Player, 10);
            Assert.Equal(new[] { 100f, 100f, 80f }, Bars.Select(bar => bar.InitialAmountAsFloat));

            // Distance is measured from the combat camera and rechecked on a tick. From (0, 30)
            // only the far enemy is within 20.
            Screen.CombatCamera.Position = new Vec3(0f, 30f);
            Battle.Run(session, 0.5f);
            Assert.Single(Bars);
        }

        [Fact]
        public void AHitBeforeTheScreenIsUpIsIgnored()
        {
            Agent agent = new Agent(new CharacterObject("soldier"), new Team(BattleSideEnum.Attacker));

            // The view has no mission or screen. The test passes if the hit with a null attacker
            // throws nothing.
            new UnitStatusMissionView().OnAgentHit(agent, null, 10, 0, -1);
        }

        [Fact]
        public void TheToggleKeyReloadsTheConfigWhileThePauseMenuIsOpen()
        {
            File.Delete(ConfigPath);
            using CampaignSession session = new CampaignSession("TroopHealthBar");
            GauntletMissionSingleplayerEscapeMenu escapeMenu = new GauntletMissionSingleplayerEscapeMenu();
            Battle battle = new Battle(new[] { "recruit" }, new[] { 5f }, escapeMenu);
            // The config is rewritten after the mission opened, so only a reload picks up the
            // disabled enemy bars.
            File.WriteAllText(ConfigPath, "<HealthBarConfig><EnemyHealthBars>false</EnemyHealthBars></HealthBarConfig>");

            Input.ReleaseKey(InputKey.H);
            Battle.Run(session, 0.5f);
            // With the menu closed, H does nothing and both bars stay.
            Assert.Equal(2, Bars.Length);

            // Once the pause menu is open, H reloads the file and the enemy bar goes. The reload
            // and success messages are each logged exactly once.
            escapeMenu.OnEscape();
            Input.ReleaseKey(InputKey.H);
            Battle.Run(session, 0.5f);
            Assert.Single(Bars);
            Assert.Equal(1, session.Count("Reloading Config"));
            Assert.Equal(1, session.Count("Success!"));
        }

        public void Dispose()
        {
            File.Delete(ConfigPath);
        }
    }
}
