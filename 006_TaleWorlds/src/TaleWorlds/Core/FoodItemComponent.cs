/*
 * Describes a food item whose only own value is a morale bonus: it starts at zero, GetCopy
 * duplicates it through the copy constructor, and Deserialize reads it from the node's
 * morale_bonus value.
 */
using System.Xml;
using TaleWorlds.ObjectSystem;
using TaleWorlds.SaveSystem;

namespace TaleWorlds.Core
{
	[SaveableClass(10011)]
	public class FoodItemComponent : ItemComponent
	{
		public int MoraleBonus { get; private set; }

		public FoodItemComponent()
		{
			MoraleBonus = 0;
		}

		public FoodItemComponent(FoodItemComponent other)
		{
			MoraleBonus = other.MoraleBonus;
		}

		public override ItemComponent GetCopy()
		{
			return new FoodItemComponent(this);
		}

		public override void Deserialize(MBObjectManager objectManager, XmlNode node)
		{
			Initialize();
			MoraleBonus = XmlHelper.ReadInt(node, "morale_bonus");
		}
	}
}
