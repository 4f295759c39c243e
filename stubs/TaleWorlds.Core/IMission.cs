// Stand-in for a mission as the campaign holds it.
namespace TaleWorlds.Core
{
    public interface IMission
    {
    }
}
