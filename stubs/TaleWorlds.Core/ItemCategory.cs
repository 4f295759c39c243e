// Stand-in for a category of items (an item a troop upgrade may require).
using TaleWorlds.ObjectSystem;

namespace TaleWorlds.Core
{
    public class ItemCategory : MBObjectBase
    {
    }
}
