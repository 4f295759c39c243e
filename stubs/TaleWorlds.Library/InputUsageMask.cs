// Stand-in for the kinds of input a screen layer takes.
namespace TaleWorlds.Library
{
    public enum InputUsageMask
    {
        Invalid = 0,
        Mouse = 1,
        Keyboard = 2,
        All = Mouse | Keyboard
    }
}
