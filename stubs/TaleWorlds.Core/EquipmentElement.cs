// Stand-in for what fills an equipment slot: an item and its modifier; the default is empty.
using TaleWorlds.SaveSystem;

namespace TaleWorlds.Core
{
    [SaveableStruct(10002)]
    public struct EquipmentElement
    {
        [SaveableProperty(1)]
        public ItemObject Item { get; private set; }

        [SaveableProperty(2)]
        public ItemModifier ItemModifier { get; private set; }

        public bool IsEmpty
        {
            get { return Item == null; }
        }

        public EquipmentElement(ItemObject item, ItemModifier itemModifier = null)
        {
            Item = item;
            ItemModifier = itemModifier;
        }
    }
}
