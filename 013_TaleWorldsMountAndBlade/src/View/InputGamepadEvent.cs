using TaleWorlds.Core;
using TaleWorlds.InputSystem;

namespace TaleWorlds.MountAndBlade.View
{
	public static class InputGamepadEvent
	{
		private static bool _isGamepadActive;

		public static void Tick()
		{
			// The stored flag is stale when it differs from the current controller and
			// mouse state, including when the controller has been disconnected.
			if (_isGamepadActive != (Input.IsControllerConnected && !Input.IsMouseActive))
			{
				_isGamepadActive = Input.IsControllerConnected && !Input.IsMouseActive;
				// Without a running game the new state is stored but not announced.
				Game.Current?.EventManager.TriggerEvent(new GamepadActiveStateChangedEvent(_isGamepadActive));
			}
		}
	}
}
