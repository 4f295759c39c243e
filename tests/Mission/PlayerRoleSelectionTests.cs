/*
 * Opens a battle with a role-selection controller, its view and an escape menu, then drives the
 * screen the view shows. The Screen, Rows and RowTexts properties read that screen's widget tree
 * by child index: child 2 is the leader name, child 4 holds the rows and child 5 is Done. Tests
 * tick the session, fire Click events and check the rows, the mission clock, the escape menu, the
 * controller's sergeants event and the formation captains after Done.
 */
using System.Collections.Generic;
using System.Linq;
using TaleWorlds.CampaignSystem;
using TaleWorlds.Core;
using TaleWorlds.Engine.GauntletUI;
using TaleWorlds.Engine.Screens;
using TaleWorlds.GauntletUI.BaseTypes;
using TaleWorlds.InputSystem;
using TaleWorlds.MountAndBlade;
using TaleWorlds.MountAndBlade.GauntletUI;
using TaleWorlds.MountAndBlade.GauntletUI.Mission.Singleplayer;
using TaleWorlds.MountAndBlade.View.Missions;
using TaleWorlds.MountAndBlade.View.Screen;
using Tests.CampaignSystem;
using Xunit;

namespace Tests.Missions
{
    public class PlayerRoleSelectionTests
    {
        /// <summary>
        /// xUnit creates a new test-class instance for each test, so every test gets its own menu.
        /// Tests check whether Escape reached the menu.
        /// </summary>
        private readonly GauntletMissionSingleplayerEscapeMenu _escapeMenu = new GauntletMissionSingleplayerEscapeMenu();

        /// <summary>
        /// The "PlayerRoleSelection" movie on the mission screen, or null once its layer is gone.
        /// </summary>
        private static Widget Screen
        {
            // SingleOrDefault yields null once the Gauntlet layer is removed, and the
            // null-conditional makes Screen null instead of throwing.
            get { return ((MissionScreen)ScreenManager.TopScreen).Layers.OfType<GauntletLayer>().SingleOrDefault()?.Movies.Single().RootWidget; }
        }

        private static Widget[] Rows
        {
            // Every row is a child of the screen's fifth child. Screen is read again for each
            // index.
            get { return Enumerable.Range(0, Screen.GetChild(4).ChildCount).Select(i => Screen.GetChild(4).GetChild(i)).ToArray(); }
        }

        /// <summary>
        /// Each row as "leader|class|size".
        /// </summary>
        private static string[] RowTexts
        {
            // Each row's first three children are text widgets, and their texts are joined in
            // order.
            get { return Rows.Select(row => string.Join("|", Enumerable.Range(0, 3).Select(i => ((TextWidget)row.GetChild(i)).Text))).ToArray(); }
        }

        /// <summary>
        /// The player (infantry) with two recruits, and Borin (a hero, cavalry) with a knight; no
        /// archers, so the cavalry's formation index is not its place among the formations.
        /// </summary>
        private Battle OpenBattle(AssignPlayerRoleInTeamMissionController controller, MissionView view)
        {
            // The default classes are changed before Battle creates the agents, so the knight and
            // Borin join the cavalry.
            CampaignSession.Get<CharacterObject>("knight").DefaultFormationClass = FormationClass.Cavalry;
            CampaignSession.Get<Hero>("wanderer_borin").CharacterObject.DefaultFormationClass = FormationClass.Cavalry;
            // Ally order follows this array: Borin is Allies[0], the knight Allies[1], then the
            // two recruits.
            return new Battle(new[] { "wanderer_borin", "knight", "recruit", "recruit" }, new[] { 20f }, controller, view, _escapeMenu);
        }

        private static void Escape(CampaignSession session)
        {
            // The release is only acted on during a tick, so half a second is run after it.
            Input.ReleaseKey(InputKey.Escape);
            Battle.Run(session, 0.5f);
        }

        [Fact]
        public void InAnArmyThePlayersTurnListsTheFormationsAndTheChoiceGoesToTheController()
        {
            using CampaignSession session = new CampaignSession("Native");
            AssignPlayerRoleInTeamMissionController controller = new AssignPlayerRoleInTeamMissionController(false, true);
            MissionView view = ViewCreatorManager.CreateMissionView<PlayerRoleSelectionMissionView>(false, null);
            Battle battle = OpenBattle(controller, view);
            List<Dictionary<int, Agent>> sergeants = new List<Dictionary<int, Agent>>();
            controller.OnAllFormationsAssignedSergeants += sergeants.Add;
            Formation infantry = battle.PlayerTeam.GetFormation(FormationClass.Infantry);
            Formation cavalry = battle.PlayerTeam.GetFormation(FormationClass.Cavalry);

            Assert.IsType<PlayerRoleSelectionGauntletMissionView>(view);
            // The screen is loaded but hidden until the first tick.
            Assert.False(Screen.IsVisible);
            Battle.Run(session, 0.5f);
            Assert.True(Screen.IsVisible);
            // Infantry has the player and two recruits and no leader yet; cavalry is Borin's
            // (Borin and the knight). The last row is a no-formation entry with 0 troops.
            Assert.Equal(new[] { "|str_formation_class_string.Infantry|3", "Borin|str_formation_class_string.Cavalry|2", "|str_no_formation|0" }, RowTexts);
            // Borin's formation already has a leader, so its row is disabled. The player's row and
            // the no-formation row can be picked.
            Assert.Equal(new[] { true, false, true }, Rows.Select(row => row.IsEnabled));
            Assert.False(Screen.GetChild(5).IsEnabled);
            // The mission waits, and Escape stays with the screen.
            float time = battle.Mission.Time;
            Escape(session);
            Assert.Equal(time, battle.Mission.Time);
            Assert.False(_escapeMenu.IsActive);
            // The disabled Done takes no click.
            Screen.GetChild(5).EventFired("Click");
            Assert.True(Screen.IsVisible);

            // Clicking the infantry row puts the player's name on it. It raises the sergeants
            // event once, keyed by formation index, so cavalry is 2 although it is the second row.
            Rows[0].EventFired("Click");
            Assert.Equal("Arin", RowTexts[0].Split('|')[0]);
            Assert.Equal(new Dictionary<int, Agent> { { 0, battle.Player }, { 2, battle.Allies[0] } }, Assert.Single(sergeants));
            // Captains are not set by the pick. They are set only after Done is clicked.
            Assert.Null(infantry.Captain);
            Battle.Run(session, 0.5f);
            Screen.GetChild(5).EventFired("Click");
            Assert.Null(Screen);
            Assert.Same(battle.Player, infantry.Captain);
            Assert.Same(battle.Allies[0], cavalry.Captain);
            Escape(session);
            // After Done the clock moves again and Escape now reaches the escape menu.
            Assert.True(battle.Mission.Time > time);
            Assert.True(_escapeMenu.IsActive);
        }

        [Fact]
        public void TheGeneralLeadsNoFormationAndIsDoneWithoutAPick()
        {
            using CampaignSession session = new CampaignSession("Native");
            // This controller differs from the first test's only in its first argument.
            AssignPlayerRoleInTeamMissionController controller = new AssignPlayerRoleInTeamMissionController(true, true);
            Battle battle = OpenBattle(controller, ViewCreatorManager.CreateMissionView<PlayerRoleSelectionMissionView>(false, null));
            // The general is set before the first tick, when the screen is built.
            battle.PlayerTeam.GeneralAgent = battle.Player;

            Battle.Run(session, 0.5f);
            Assert.Equal("Arin", ((TextWidget)Screen.GetChild(2)).Text);
            // With the player as general there are two rows, both disabled. Done is accepted with
            // no pick, and only the cavalry gets a captain.
            Assert.Equal(2, Rows.Length);
            Assert.All(Rows, row => Assert.False(row.IsEnabled));
            Screen.GetChild(5).EventFired("Click");
            Assert.Null(Screen);
            Assert.Null(battle.PlayerTeam.GetFormation(FormationClass.Infantry).Captain);
            Assert.Same(battle.Allies[0], battle.PlayerTeam.GetFormation(FormationClass.Cavalry).Captain);
        }

        [Fact]
        public void OutOfAnArmyTheScreenStaysClosed()
        {
            using CampaignSession session = new CampaignSession("Native");
            // The second argument is false here, unlike the other tests, and the screen never
            // opens.
            Battle battle = OpenBattle(new AssignPlayerRoleInTeamMissionController(false, false), ViewCreatorManager.CreateMissionView<PlayerRoleSelectionMissionView>(false, null));

            Battle.Run(session, 0.5f);
            Assert.False(Screen.IsVisible);
            Assert.Empty(Rows);
            Escape(session);
            // Two half-second ticks give exactly 1, so the mission was never held.
            Assert.Equal(1f, battle.Mission.Time);
            Assert.True(_escapeMenu.IsActive);
        }
    }
}
