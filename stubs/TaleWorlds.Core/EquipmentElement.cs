// Stand-in for what fills an equipment slot: an item and its modifier; the default is empty.
namespace TaleWorlds.Core
{
    public struct EquipmentElement
    {
        public ItemObject Item { get; private set; }

        public ItemModifier ItemModifier { get; private set; }

        public EquipmentElement(ItemObject item, ItemModifier itemModifier = null)
        {
            Item = item;
            ItemModifier = itemModifier;
        }
    }
}
