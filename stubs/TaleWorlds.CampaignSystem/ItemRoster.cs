// Stand-in for a party's or settlement's goods: items with their modifiers and amounts.
using System.Collections;
using System.Collections.Generic;
using TaleWorlds.Core;

namespace TaleWorlds.CampaignSystem
{
    public class ItemRoster : IEnumerable<ItemRosterElement>
    {
        private readonly List<ItemRosterElement> _elements = new List<ItemRosterElement>();

        /// <summary>
        /// The entries as they are when the walk starts, so that a walk may change the amounts.
        /// </summary>
        public IEnumerator<ItemRosterElement> GetEnumerator()
        {
            return new List<ItemRosterElement>(_elements).GetEnumerator();
        }

        /// <summary>
        /// Changes the amount of an item without modifier; an entry whose amount drops to zero or
        /// below leaves the roster.
        /// </summary>
        public int AddToCounts(ItemObject item, int number)
        {
            int index = _elements.FindIndex(element => element.EquipmentElement.Item == item && element.EquipmentElement.ItemModifier == null);
            int amount = (index < 0 ? 0 : _elements[index].Amount) + number;
            ItemRosterElement changed = new ItemRosterElement(new EquipmentElement(item), amount);
            if (index >= 0 && amount <= 0)
            {
                _elements.RemoveAt(index);
            }
            else if (index >= 0)
            {
                _elements[index] = changed;
            }
            else if (amount > 0)
            {
                _elements.Add(changed);
                index = _elements.Count - 1;
            }
            return index;
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
