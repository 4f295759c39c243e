// Stand-in for the game's event that the player switched between the gamepad and the mouse.
namespace TaleWorlds.Core
{
    public class GamepadActiveStateChangedEvent : EventBase
    {
        public GamepadActiveStateChangedEvent(bool isActive)
        {
            IsActive = isActive;
        }

        public bool IsActive { get; }
    }
}
