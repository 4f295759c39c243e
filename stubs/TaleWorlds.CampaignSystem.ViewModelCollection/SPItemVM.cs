// Stand-in for an item row of the campaign's inventory screen: the roster entry it shows, its
// name, count and price.
using TaleWorlds.Core;
using TaleWorlds.Library;

namespace TaleWorlds.CampaignSystem.ViewModelCollection
{
    public class SPItemVM : ViewModel
    {
        public SPItemVM(ItemRosterElement itemRosterElement, int itemCost)
        {
            ItemRosterElement = itemRosterElement;
            ItemCost = itemCost;
        }

        public ItemRosterElement ItemRosterElement { get; }

        public string ItemDescription
        {
            get { return ItemRosterElement.EquipmentElement.Item.Name.ToString(); }
        }

        public int ItemCount
        {
            get { return ItemRosterElement.Amount; }
        }

        public int ItemCost { get; }
    }
}
