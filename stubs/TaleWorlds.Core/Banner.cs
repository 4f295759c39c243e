// Stand-in for a banner (002 takes the core types' assembly from it).
namespace TaleWorlds.Core
{
    public class Banner
    {
    }
}
