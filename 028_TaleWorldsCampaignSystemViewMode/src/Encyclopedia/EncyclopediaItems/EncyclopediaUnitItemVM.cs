/*
 * Presents one item to UI bindings as a presence flag and an integer item type, and shows or hides
 * that item's tooltip when a hint begins or ends. The constructor sets both bound properties once,
 * from the item it is given.
 */
using System;
using TaleWorlds.Core;
using TaleWorlds.Library;

namespace TaleWorlds.CampaignSystem.ViewModelCollection.Encyclopedia.EncyclopediaItems
{
	public class EncyclopediaUnitItemVM : ViewModel
	{
		[DataSourceProperty]
		public int Type
		{
			get
			{
				return this._type;
			}
			set
			{
				if (value != this._type)
				{
					this._type = value;
					base.OnPropertyChangedWithValue(value, "Type");
				}
			}
		}

		[DataSourceProperty]
		public bool HasItem
		{
			get
			{
				return this._hasItem;
			}
			set
			{
				if (value != this._hasItem)
				{
					this._hasItem = value;
					base.OnPropertyChangedWithValue(value, "HasItem");
				}
			}
		}

		public EncyclopediaUnitItemVM(ItemObject item)
		{
			this._item = item;
			// With no item, the view gets HasItem false and Type 0 instead of reading a type from
			// the item.
			if (this._item == null)
			{
				this.HasItem = false;
				this.Type = 0;
				return;
			}
			this.HasItem = true;
			this.Type = (int)this._item.Type;
		}

		/// <summary>
		/// Passes the stored item as the only argument to the ItemObject tooltip; ExecuteEndHint
		/// hides it again.
		/// </summary>
		protected virtual void ExecuteBeginHint()
		{
			InformationManager.AddTooltipInformation(typeof(ItemObject), new object[]
			{
				this._item
			});
		}

		protected virtual void ExecuteEndHint()
		{
			InformationManager.HideInformations();
		}

		private readonly ItemObject _item;

		private int _type;

		private bool _hasItem;
	}
}
