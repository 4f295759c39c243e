// Stand-in for a game menu (town, arena, back streets, ...): its options; the static calls open a
// menu in the campaign's game menu manager.
using System.Collections.Generic;
using TaleWorlds.ObjectSystem;

namespace TaleWorlds.CampaignSystem.GameMenus
{
    public class GameMenu : MBObjectBase
    {
        public List<GameMenuOption> MenuOptions { get; } = new List<GameMenuOption>();

        public GameMenu(string stringId) : base(stringId)
        {
        }

        public static void ActivateGameMenu(string menuId)
        {
            Campaign.Current.GameMenuManager.SetCurrentMenu(menuId);
        }

        public static void SwitchToMenu(string menuId)
        {
            Campaign.Current.GameMenuManager.SetCurrentMenu(menuId);
        }
    }
}
