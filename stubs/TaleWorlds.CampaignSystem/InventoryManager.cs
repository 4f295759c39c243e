// Stand-in for the campaign's inventory screens: opening one prints the screen it would show.
using System;

namespace TaleWorlds.CampaignSystem
{
    /// <summary>
    /// Each method here only prints a line; in the game, each opens the matching screen.
    /// </summary>
    public static class InventoryManager
    {
        public enum InventoryCategoryType
        {
            None = -1
        }

        public static void OpenScreenAsInventoryOf(MobileParty party, CharacterObject character)
        {
            Console.WriteLine("Screen: inventory of " + character.Name);
        }

        public static void OpenScreenAsTrade(ItemRoster leftRoster, SettlementComponent settlementComponent, InventoryCategoryType merchantItemType = InventoryCategoryType.None, Action doneLogicExtrasDelegate = null)
        {
            Console.WriteLine("Screen: trade at " + settlementComponent.Settlement.Name);
        }

        public static void OpenCampaignBattleLootScreen()
        {
            Console.WriteLine("Screen: battle loot");
        }
    }
}
