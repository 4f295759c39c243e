// Stand-in for an item of the game (weapon, armour, horse, goods).
using TaleWorlds.ObjectSystem;

namespace TaleWorlds.Core
{
    public class ItemObject : MBObjectBase
    {
    }
}
