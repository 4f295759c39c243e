// Stand-in for the base of an item's parts (weapon, armour, food, ...).
using TaleWorlds.ObjectSystem;

namespace TaleWorlds.Core
{
    public abstract class ItemComponent : MBObjectBase
    {
        public abstract ItemComponent GetCopy();
    }
}
