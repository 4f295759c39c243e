// Stand-in for an agent of a mission as the campaign sees it.
namespace TaleWorlds.Core
{
    public interface IAgent
    {
    }
}
