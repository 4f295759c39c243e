// Stand-in for an item's modifier (fine, rusty, ...), a game object.
using TaleWorlds.ObjectSystem;

namespace TaleWorlds.Core
{
    public class ItemModifier : MBObjectBase
    {
    }
}
