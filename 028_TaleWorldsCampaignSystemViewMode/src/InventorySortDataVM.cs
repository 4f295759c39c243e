/*
 * Sorts a shared list of inventory item view models in place by name, type, quantity or cost. It
 * exposes the current sort column and direction as integer bound properties, plus localized header
 * labels. SortByCategory is the entry point: choosing the active column again flips the direction,
 * and choosing another column resets the direction to ascending. The list is then sorted with a
 * comparer picked from an array indexed by the SortCategory value. Each comparer multiplies its
 * comparison result by the SortOrder value (1 or -1) to reverse the order.
 */
using System;
using System.Collections.Generic;
using TaleWorlds.Core;
using TaleWorlds.Library;
using TaleWorlds.Localization;

namespace TaleWorlds.CampaignSystem.ViewModelCollection
{
	public class InventorySortDataVM : ViewModel
	{
		[DataSourceProperty]
		public int SortOrderIndex
		{
			get
			{
				return (int)this._sortOrderIndex;
			}
			set
			{
				if (value != (int)this._sortOrderIndex)
				{
					this._sortOrderIndex = (InventorySortDataVM.SortOrder)value;
					base.OnPropertyChangedWithValue(value, "SortOrderIndex");
				}
			}
		}

		[DataSourceProperty]
		public int SortCategoryIndex
		{
			get
			{
				return (int)this._sortCategoryIndex;
			}
			set
			{
				if (value != (int)this._sortCategoryIndex)
				{
					this._sortCategoryIndex = (InventorySortDataVM.SortCategory)value;
					base.OnPropertyChangedWithValue(value, "SortCategoryIndex");
				}
			}
		}

		[DataSourceProperty]
		public string SortTypeText
		{
			get
			{
				return this._sortTypeText;
			}
			set
			{
				if (value != this._sortTypeText)
				{
					this._sortTypeText = value;
					base.OnPropertyChangedWithValue(value, "SortTypeText");
				}
			}
		}

		[DataSourceProperty]
		public string SortNameText
		{
			get
			{
				return this._sortNameText;
			}
			set
			{
				if (value != this._sortNameText)
				{
					this._sortNameText = value;
					base.OnPropertyChangedWithValue(value, "SortNameText");
				}
			}
		}

		[DataSourceProperty]
		public string SortQuantityText
		{
			get
			{
				return this._sortQuantityText;
			}
			set
			{
				if (value != this._sortQuantityText)
				{
					this._sortQuantityText = value;
					base.OnPropertyChangedWithValue(value, "SortQuantityText");
				}
			}
		}

		[DataSourceProperty]
		public string SortCostText
		{
			get
			{
				return this._sortCostText;
			}
			set
			{
				if (value != this._sortCostText)
				{
					this._sortCostText = value;
					base.OnPropertyChangedWithValue(value, "SortCostText");
				}
			}
		}

		public InventorySortDataVM(MBBindingList<SPItemVM> list)
		{
			this._list = list;
			// The array has one slot per SortCategory member, and each slot index equals that
			// member's value: Name=0, Type=1, Quantity=2, Cost=3.
			int categoryCount = Enum.GetNames(typeof(InventorySortDataVM.SortCategory)).Length;
			this._itemComparers = new InventorySortDataVM.ItemComparer[categoryCount];
			this._itemComparers[0] = this._itemNameComparer;
			this._itemComparers[1] = this._itemTypeComparer;
			this._itemComparers[2] = this._itemQuantityComparer;
			this._itemComparers[3] = this._itemCostComparer;
			// Only the quantity header is a fixed symbol. RefreshValues looks up the other three
			// labels again whenever it runs.
			this.SortQuantityText = "#";
			this.RefreshValues();
		}

		public override void RefreshValues()
		{
			base.RefreshValues();
			this.SortTypeText = GameTexts.FindText("str_sort_by_type_label", null).ToString();
			this.SortNameText = GameTexts.FindText("str_sort_by_name_label", null).ToString();
			this.SortCostText = GameTexts.FindText("str_value", null).ToString();
		}

		/// <summary>
		/// Both fields start at 0, so SortOrderIndex is 0 at first, which is neither named order. A
		/// first call with Name (0) matches the category, and because 0 is not 1 it sets -1. The
		/// first Name sort is therefore descending, and a second Name call makes it ascending.
		/// </summary>
		internal void SortByCategory(InventorySortDataVM.SortCategory category)
		{
			if (this._sortCategoryIndex == category)
			{
				this.SortOrderIndex = ((this.SortOrderIndex == 1) ? -1 : 1);
			}
			else
			{
				this.SortOrderIndex = 1;
				// The order is set before the category, so the integer change notifications go out
				// in that sequence.
				this.SortCategoryIndex = (int)category;
			}
			this.SortList(this._list, (InventorySortDataVM.SortOrder)this.SortOrderIndex, (InventorySortDataVM.SortCategory)this.SortCategoryIndex);
		}

		private void SortListByCategoryIndex(int categoryIndex)
		{
			this.SortByCategory((InventorySortDataVM.SortCategory)categoryIndex);
		}

		/// <summary>
		/// Sorts the bound list in place, so the UI sees the reordered items directly.
		/// </summary>
		private void SortList(MBBindingList<SPItemVM> list, InventorySortDataVM.SortOrder order, InventorySortDataVM.SortCategory category)
		{
			// One comparer instance per category is reused between calls. Its sortOrder is
			// overwritten before every sort, so the value left over from the previous call is
			// never used.
			InventorySortDataVM.ItemComparer itemComparer = this._itemComparers[(int)category];
			itemComparer.sortOrder = order;
			list.Sort(itemComparer);
		}

		private MBBindingList<SPItemVM> _list;

		private InventorySortDataVM.ItemComparer[] _itemComparers;

		private InventorySortDataVM.ItemTypeComparer _itemTypeComparer = new InventorySortDataVM.ItemTypeComparer();

		private InventorySortDataVM.ItemNameComparer _itemNameComparer = new InventorySortDataVM.ItemNameComparer();

		private InventorySortDataVM.ItemQuantityComparer _itemQuantityComparer = new InventorySortDataVM.ItemQuantityComparer();

		private InventorySortDataVM.ItemCostComparer _itemCostComparer = new InventorySortDataVM.ItemCostComparer();

		private InventorySortDataVM.SortOrder _sortOrderIndex;

		private InventorySortDataVM.SortCategory _sortCategoryIndex;

		private string _sortTypeText;

		private string _sortNameText;

		private string _sortQuantityText;

		private string _sortCostText;

		public enum SortCategory
		{
			Name,
			Type,
			Quantity,
			Cost
		}

		/// <summary>
		/// These values are used as multipliers. Multiplying a CompareTo result by -1 flips it, for
		/// example 1 becomes -1.
		/// </summary>
		public enum SortOrder
		{
			Descending = -1,
			Ascending = 1
		}

		private abstract class ItemComparer : IComparer<SPItemVM>
		{
			public abstract int Compare(SPItemVM x, SPItemVM y);

			public InventorySortDataVM.SortOrder sortOrder = InventorySortDataVM.SortOrder.Ascending;
		}

		private class ItemTypeComparer : InventorySortDataVM.ItemComparer
		{
			public override int Compare(SPItemVM x, SPItemVM y)
			{
				int xTypeSortIndex = CampaignUIHelper.GetItemObjectTypeSortIndex(x.ItemRosterElement.EquipmentElement.Item);
				int yTypeSortIndex = CampaignUIHelper.GetItemObjectTypeSortIndex(y.ItemRosterElement.EquipmentElement.Item);
				// Items of equal type sort by cost in the same direction. For example, with
				// descending order, a type tie that has costs 50 and 80 puts 80 first.
				int typeComparison = xTypeSortIndex.CompareTo(yTypeSortIndex) * (int)this.sortOrder;
				if (typeComparison != 0)
				{
					return typeComparison;
				}
				return x.ItemCost.CompareTo(y.ItemCost) * (int)this.sortOrder;
			}
		}

		private class ItemNameComparer : InventorySortDataVM.ItemComparer
		{
			public override int Compare(SPItemVM x, SPItemVM y)
			{
				// Name order compares the description strings only, with no tie-breaker.
				return x.ItemDescription.CompareTo(y.ItemDescription) * (int)this.sortOrder;
			}
		}

		private class ItemQuantityComparer : InventorySortDataVM.ItemComparer
		{
			public override int Compare(SPItemVM x, SPItemVM y)
			{
				// Equal counts fall back to cost, in the same direction.
				int countComparison = x.ItemCount.CompareTo(y.ItemCount) * (int)this.sortOrder;
				if (countComparison != 0)
				{
					return countComparison;
				}
				return x.ItemCost.CompareTo(y.ItemCost) * (int)this.sortOrder;
			}
		}

		private class ItemCostComparer : InventorySortDataVM.ItemComparer
		{
			public override int Compare(SPItemVM x, SPItemVM y)
			{
				// Equal costs fall back to description order, in the same direction.
				int costComparison = x.ItemCost.CompareTo(y.ItemCost) * (int)this.sortOrder;
				if (costComparison != 0)
				{
					return costComparison;
				}
				return x.ItemDescription.CompareTo(y.ItemDescription) * (int)this.sortOrder;
			}
		}
	}
}
