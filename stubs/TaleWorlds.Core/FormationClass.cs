// Stand-in for the formation kinds a troop fights in.
namespace TaleWorlds.Core
{
    public enum FormationClass
    {
        Infantry,
        Ranged,
        Cavalry,
        HorseArcher,
        NumberOfDefaultFormations = 4,
        NumberOfAllFormations = 8
    }
}
