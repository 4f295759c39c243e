/*
 * Checks the inventory sort view model against a header click. Each SortByCategory call reorders
 * the bound list in place and records the category and direction. A second call on the same header
 * flips the direction, and ties on the chosen key fall to a second key sorted the same way. Item
 * builds a bare item view model, Names reads the list's current order, and Sorted performs one
 * click and asserts the order and both indexes. Each test creates a Game and destroys it in
 * finally.
 */
using System.Linq;
using TaleWorlds.CampaignSystem.ViewModelCollection;
using TaleWorlds.Core;
using TaleWorlds.Library;
using TaleWorlds.Localization;
using Xunit;

namespace Tests.UI
{
    /// <summary>
    /// The inventory's sort headers (028), as the inventory screen calls them on a header click.
    /// </summary>
    public class InventorySortTests
    {
        private static SPItemVM Item(string name, ItemObject.ItemTypeEnum type, int count, int cost)
        {
            // Only Name and Type are set on the item itself; the count goes on the roster element
            // and the cost to SPItemVM, and these are the values the Quantity and Cost headers
            // sort on.
            ItemObject item = new ItemObject { Name = new TextObject(name), Type = type };
            return new SPItemVM(new ItemRosterElement(new EquipmentElement(item), count), cost);
        }

        private static string[] Names(MBBindingList<SPItemVM> list)
        {
            return list.Select(item => item.ItemDescription).ToArray();
        }

        /// <summary>
        /// The list read back is the same object given to the InventorySortDataVM constructor, so
        /// the sort works on it in place. SortCategoryIndex is the category's enum value, and
        /// SortOrderIndex is 1 for ascending and -1 for descending.
        /// </summary>
        private static void Sorted(string[] expected, InventorySortDataVM.SortCategory category, int order, InventorySortDataVM sort, MBBindingList<SPItemVM> list)
        {
            sort.SortByCategory(category);
            Assert.Equal(expected, Names(list));
            Assert.Equal((int)category, sort.SortCategoryIndex);
            Assert.Equal(order, sort.SortOrderIndex);
        }

        [Fact]
        public void SortsByEachHeaderAndASecondClickReverses()
        {
            // Destroyed in finally even when an assertion fails, so no current game is left for
            // other tests.
            Game.CreateGame(null);
            try
            {
                MBBindingList<SPItemVM> list = new MBBindingList<SPItemVM>
                {
                    Item("Sword", ItemObject.ItemTypeEnum.OneHandedWeapon, 3, 500),
                    Item("Arrows", ItemObject.ItemTypeEnum.Arrows, 30, 20),
                    Item("Helmet", ItemObject.ItemTypeEnum.HeadArmor, 1, 900),
                    Item("Bow", ItemObject.ItemTypeEnum.Bow, 2, 300)
                };
                InventorySortDataVM sort = new InventorySortDataVM(list);

                Sorted(new[] { "Arrows", "Bow", "Helmet", "Sword" }, InventorySortDataVM.SortCategory.Name, 1, sort, list);
                Sorted(new[] { "Sword", "Helmet", "Bow", "Arrows" }, InventorySortDataVM.SortCategory.Name, -1, sort, list);
                // A new header starts ascending again instead of keeping the -1 left by Name.
                Sorted(new[] { "Sword", "Arrows", "Bow", "Helmet" }, InventorySortDataVM.SortCategory.Type, 1, sort, list);
                Sorted(new[] { "Helmet", "Bow", "Arrows", "Sword" }, InventorySortDataVM.SortCategory.Type, -1, sort, list);
                // Ascending by count: Helmet 1, Bow 2, Sword 3, Arrows 30.
                Sorted(new[] { "Helmet", "Bow", "Sword", "Arrows" }, InventorySortDataVM.SortCategory.Quantity, 1, sort, list);
                Sorted(new[] { "Arrows", "Sword", "Bow", "Helmet" }, InventorySortDataVM.SortCategory.Quantity, -1, sort, list);
                // Ascending by cost: Arrows 20, Bow 300, Sword 500, Helmet 900.
                Sorted(new[] { "Arrows", "Bow", "Sword", "Helmet" }, InventorySortDataVM.SortCategory.Cost, 1, sort, list);
                Sorted(new[] { "Helmet", "Sword", "Bow", "Arrows" }, InventorySortDataVM.SortCategory.Cost, -1, sort, list);
                // Coming back to Name after Cost gives ascending again, so no direction is
                // remembered per header.
                Sorted(new[] { "Arrows", "Bow", "Helmet", "Sword" }, InventorySortDataVM.SortCategory.Name, 1, sort, list);
            }
            finally
            {
                Game.Current.Destroy();
            }
        }

        [Fact]
        public void TiesFollowTheSecondKeyInTheSameDirection()
        {
            Game.CreateGame(null);
            try
            {
                MBBindingList<SPItemVM> list = new MBBindingList<SPItemVM>
                {
                    Item("Mace", ItemObject.ItemTypeEnum.OneHandedWeapon, 2, 100),
                    Item("Axe", ItemObject.ItemTypeEnum.OneHandedWeapon, 2, 400),
                    Item("Spear", ItemObject.ItemTypeEnum.OneHandedWeapon, 2, 250)
                };
                InventorySortDataVM sort = new InventorySortDataVM(list);
                // All three share a type and a count, so cost decides the order: Mace 100, Spear
                // 250, Axe 400. The descending click reverses that second key too.
                Sorted(new[] { "Mace", "Spear", "Axe" }, InventorySortDataVM.SortCategory.Type, 1, sort, list);
                Sorted(new[] { "Axe", "Spear", "Mace" }, InventorySortDataVM.SortCategory.Type, -1, sort, list);
                Sorted(new[] { "Mace", "Spear", "Axe" }, InventorySortDataVM.SortCategory.Quantity, 1, sort, list);
                Sorted(new[] { "Axe", "Spear", "Mace" }, InventorySortDataVM.SortCategory.Quantity, -1, sort, list);

                // Falchion and Axe tie on cost 400, so the name decides: Axe before Falchion
                // ascending, Falchion before Axe descending, with Mace at 100 on the cheap end.
                MBBindingList<SPItemVM> samePrice = new MBBindingList<SPItemVM>
                {
                    Item("Falchion", ItemObject.ItemTypeEnum.OneHandedWeapon, 1, 400),
                    Item("Axe", ItemObject.ItemTypeEnum.OneHandedWeapon, 1, 400),
                    Item("Mace", ItemObject.ItemTypeEnum.OneHandedWeapon, 1, 100)
                };
                InventorySortDataVM samePriceSort = new InventorySortDataVM(samePrice);
                Sorted(new[] { "Mace", "Axe", "Falchion" }, InventorySortDataVM.SortCategory.Cost, 1, samePriceSort, samePrice);
                Sorted(new[] { "Falchion", "Axe", "Mace" }, InventorySortDataVM.SortCategory.Cost, -1, samePriceSort, samePrice);
            }
            finally
            {
                Game.Current.Destroy();
            }
        }
    }
}
