// Stand-in for a screen layer's input restrictions: whether it shows the mouse and which input it
// takes (none until set).
using TaleWorlds.Library;

namespace TaleWorlds.Engine.Screens
{
    public class InputRestrictions
    {
        public bool MouseVisibility { get; private set; }

        public InputUsageMask InputUsageMask { get; private set; }

        public void SetInputRestrictions(bool isMouseVisible = true, InputUsageMask mask = InputUsageMask.All)
        {
            MouseVisibility = isMouseVisible;
            InputUsageMask = mask;
        }

        public void ResetInputRestrictions()
        {
            MouseVisibility = false;
            InputUsageMask = InputUsageMask.Invalid;
        }
    }
}
