using TaleWorlds.Core;
using TaleWorlds.InputSystem;

namespace TaleWorlds.MountAndBlade.View
{
	public static class InputGamepadEvent
	{
		private static bool _isGamepadActive;

		public static void Tick()
		{
			// Mouse activity equal to the stored flag means the flag is stale; nothing is
			// re-evaluated while no controller is connected.
			if (Input.IsControllerConnected && Input.IsMouseActive == _isGamepadActive)
			{
				_isGamepadActive = Input.IsControllerConnected && !Input.IsMouseActive;
				// Without a running game the new state is stored but not announced.
				Game.Current?.EventManager.TriggerEvent(new GamepadActiveStateChangedEvent(_isGamepadActive));
			}
		}
	}
}
