// Stand-in for what a character does for a living.
namespace TaleWorlds.Core
{
    public enum Occupation
    {
        NotAssigned,
        Lord,
        Wanderer,
        Soldier
    }
}
