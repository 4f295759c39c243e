// Stand-in for the campaign screens' helpers: where an item's type goes when a list is sorted.
using TaleWorlds.Core;

namespace TaleWorlds.CampaignSystem.ViewModelCollection
{
    public static class CampaignUIHelper
    {
        /// <summary>
        /// Items sort by their type in the order the types are declared.
        /// </summary>
        public static int GetItemObjectTypeSortIndex(ItemObject item)
        {
            return (int)item.Type;
        }
    }
}
