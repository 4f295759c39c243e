// Stand-in for one set of a character's equipment, battle or civilian: an element in each slot, and
// its code (the slots' item ids).
using System.Linq;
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

        /// <summary>
        /// A copy of the set, its weapon slots left empty when asked.
        /// </summary>
        public Equipment Clone(bool cloneWithoutWeapons = false)
        {
            Equipment equipment = new Equipment(IsCivilian);
            for (int i = cloneWithoutWeapons ? (int)EquipmentIndex.Head : 0; i < _itemSlots.Length; i++)
            {
                equipment._itemSlots[i] = _itemSlots[i];
            }
            return equipment;
        }

        public string CalculateEquipmentCode()
        {
            return string.Join(";", _itemSlots.Select(element => element.Item?.StringId));
        }
    }
}
