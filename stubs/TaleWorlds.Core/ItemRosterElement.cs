// Stand-in for one entry of an item roster: an item with its modifier and how many.
namespace TaleWorlds.Core
{
    public struct ItemRosterElement
    {
        public EquipmentElement EquipmentElement { get; private set; }

        public int Amount { get; private set; }

        public ItemRosterElement(EquipmentElement equipmentElement, int amount)
        {
            EquipmentElement = equipmentElement;
            Amount = amount;
        }
    }
}
