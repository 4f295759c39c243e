/*
 * Covers two view behaviours in a plain session: pushing a CustomBattleState shows its screen, and
 * popping it brings back the screen that was on top before. The second test counts the gamepad
 * events raised on the session's frames while the input state is switched between mouse and
 * controller.
 */
using System.Collections.Generic;
using TaleWorlds.Core;
using TaleWorlds.Engine.Screens;
using TaleWorlds.InputSystem;
using TaleWorlds.MountAndBlade;
using TaleWorlds.MountAndBlade.View.Screen;
using Tests.CampaignSystem;
using Xunit;

namespace Tests.Missions
{
    /// <summary>
    /// 013's screen for its game state and the gamepad event the host's frames raise.
    /// </summary>
    public class ViewTests
    {
        [Fact]
        public void TheCustomBattleStateShowsItsScreenUntilPopped()
        {
            using CampaignSession session = new CampaignSession();
            // The screen is stored so the pop can be checked against it, and not just against
            // another screen type.
            ScreenBase before = ScreenManager.TopScreen;

            GameStateManager.Current.PushState(new CustomBattleState());
            Assert.IsType<MBCustomBattleScreen>(ScreenManager.TopScreen);
            GameStateManager.Current.PopState(0);

            Assert.Same(before, ScreenManager.TopScreen);
        }

        [Fact]
        public void EachFrameRaisesTheGamepadEventWhenTheControllerTakesOverOrHandsBackToTheMouse()
        {
            using CampaignSession session = new CampaignSession();
            List<bool> states = new List<bool>();
            Game.Current.EventManager.RegisterEvent<GamepadActiveStateChangedEvent>(e => states.Add(e.IsActive));
            try
            {
                // With no controller connected, switching the mouse off alone raises nothing on
                // the next frame.
                Input.SetMouseActive(false);
                session.Module.Tick(1f);
                Input.SetControllerConnected(true);
                // Connecting the controller raises true on the next frame. The frame after that
                // raises nothing more, so the event fires only on a change.
                session.Module.Tick(1f);
                session.Module.Tick(1f);
                Input.SetMouseActive(true);
                // Turning the mouse back on raises false.
                session.Module.Tick(1f);

                Assert.Equal(new[] { true, false }, states);
            }
            finally
            {
                // Input is static state shared with later tests, so it is restored even when an
                // assert fails.
                Input.SetControllerConnected(false);
                Input.SetMouseActive(true);
            }
        }
    }
}
