// Stand-in for what an agent can look at in a mission (an agent, a usable object).
namespace TaleWorlds.MountAndBlade
{
    public interface IFocusable
    {
    }
}
