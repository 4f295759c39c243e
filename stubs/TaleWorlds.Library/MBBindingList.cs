// Stand-in for the library's bound list: a collection that tells its listeners of each change.
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace TaleWorlds.Library
{
    public class MBBindingList<T> : Collection<T>
    {
        public event ListChangedEventHandler ListChanged;

        protected override void InsertItem(int index, T item)
        {
            base.InsertItem(index, item);
            OnListChanged(ListChangedType.ItemAdded, index);
        }

        /// <summary>
        /// ItemBeforeDeleted while the item is still at its index, ItemDeleted once it is gone.
        /// </summary>
        protected override void RemoveItem(int index)
        {
            OnListChanged(ListChangedType.ItemBeforeDeleted, index);
            base.RemoveItem(index);
            OnListChanged(ListChangedType.ItemDeleted, index);
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            OnListChanged(ListChangedType.Reset, -1);
        }

        public void Sort(IComparer<T> comparer)
        {
            List<T> items = new List<T>(this);
            items.Sort(comparer);
            for (int i = 0; i < items.Count; i++)
            {
                Items[i] = items[i];
            }
            OnListChanged(ListChangedType.Sorted, -1);
        }

        private void OnListChanged(ListChangedType type, int index)
        {
            ListChanged?.Invoke(this, new ListChangedEventArgs(type, index));
        }
    }
}
