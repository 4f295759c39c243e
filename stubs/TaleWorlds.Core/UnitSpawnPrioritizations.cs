// Stand-in for the order in which a battle spawns its troops.
namespace TaleWorlds.Core
{
    public enum UnitSpawnPrioritizations
    {
        Homogeneous,
        HighLevel,
        LowLevel
    }
}
