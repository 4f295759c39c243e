// Stand-in for one set of a character's equipment, battle or civilian: an element in each slot.
using TaleWorlds.SaveSystem;

namespace TaleWorlds.Core
{
    [SaveableClass(10001)]
    public class Equipment
    {
        [SaveableField(1)]
        private readonly EquipmentElement[] _itemSlots = new EquipmentElement[(int)EquipmentIndex.NumEquipmentSetSlots];

        [SaveableProperty(2)]
        public bool IsCivilian { get; private set; }

        public Equipment(bool isCivilian = false)
        {
            IsCivilian = isCivilian;
        }

        public EquipmentElement this[int index]
        {
            get { return _itemSlots[index]; }
            set { _itemSlots[index] = value; }
        }

        public EquipmentElement this[EquipmentIndex index]
        {
            get { return _itemSlots[(int)index]; }
            set { _itemSlots[(int)index] = value; }
        }

        public EquipmentElement GetEquipmentFromSlot(EquipmentIndex slotIndex)
        {
            return _itemSlots[(int)slotIndex];
        }
    }
}
