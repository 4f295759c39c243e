// Stand-in for the screen a mission is shown on: its combat camera and scene layer (which holds the
// input focus), the layers its views add, and the views' screen hooks. The Escape key goes to the
// views; when none handles it, it opens or closes the pause menu.
using System.Linq;
using TaleWorlds.Engine;
using TaleWorlds.Engine.Screens;
using TaleWorlds.InputSystem;
using TaleWorlds.MountAndBlade.GauntletUI;
using TaleWorlds.MountAndBlade.View.Missions;

namespace TaleWorlds.MountAndBlade.View.Screen
{
    public class MissionScreen : ScreenBase
    {
        public MissionScreen(Mission mission)
        {
            Mission = mission;
        }

        public Mission Mission { get; private set; }

        public Camera CombatCamera { get; } = Camera.CreateCamera();

        private ScreenLayer SceneLayer { get; } = new ScreenLayer(0, "SceneLayer");

        protected internal override void OnInitialize()
        {
            base.OnInitialize();
            AddLayer(SceneLayer);
            ScreenManager.TrySetFocus(SceneLayer);
            foreach (MissionView view in Mission.MissionBehaviours.OfType<MissionView>().ToList())
            {
                view.MissionScreen = this;
                view.OnMissionScreenInitialize();
            }
        }

        protected internal override void OnFrameTick(float dt)
        {
            base.OnFrameTick(dt);
            foreach (MissionView view in Mission.MissionBehaviours.OfType<MissionView>().ToList())
            {
                view.OnMissionScreenTick(dt);
            }
            if (Input.IsKeyReleased(InputKey.Escape) && !Mission.MissionBehaviours.OfType<MissionView>().ToList().Any(view => view.OnEscape()))
            {
                Mission.GetMissionBehaviour<GauntletMissionSingleplayerEscapeMenu>()?.OnEscape();
            }
        }

        protected internal override void OnFinalize()
        {
            foreach (MissionView view in Mission.MissionBehaviours.OfType<MissionView>().ToList())
            {
                view.OnMissionScreenFinalize();
            }
            ScreenManager.TryLoseFocus(SceneLayer);
            RemoveLayer(SceneLayer);
            base.OnFinalize();
        }
    }
}
