// Stand-in for one entry of an item roster.
namespace TaleWorlds.Core
{
    public struct ItemRosterElement
    {
    }
}
