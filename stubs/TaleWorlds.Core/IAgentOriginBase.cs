// Stand-in for where a mission agent comes from (a party's troop, a custom battle's side).
namespace TaleWorlds.Core
{
    public interface IAgentOriginBase
    {
    }
}
