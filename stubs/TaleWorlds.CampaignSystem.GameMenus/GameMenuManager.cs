// Stand-in for the campaign's game menu manager: the menus with their options, the menu open, and
// the player's view of an option (its condition) and pick of it (its consequence). An option
// added is printed as a plain line.
using System;
using System.Collections.Generic;

namespace TaleWorlds.CampaignSystem.GameMenus
{
    public class GameMenuManager
    {
        private readonly Dictionary<string, GameMenu> _menus = new Dictionary<string, GameMenu>();

        public GameMenu CurrentMenu { get; private set; }

        public GameMenu GetGameMenu(string menuId)
        {
            if (!_menus.TryGetValue(menuId, out GameMenu menu))
            {
                menu = new GameMenu(menuId);
                _menus[menuId] = menu;
            }
            return menu;
        }

        public void AddGameMenuOption(string menuId, GameMenuOption option, int index)
        {
            List<GameMenuOption> options = GetGameMenu(menuId).MenuOptions;
            options.Insert(index >= 0 && index <= options.Count ? index : options.Count, option);
            Console.WriteLine("Menu option " + menuId + "/" + option.IdString + ": " + option.Text);
        }

        public void SetCurrentMenu(string menuId)
        {
            CurrentMenu = GetGameMenu(menuId);
        }

        /// <summary>
        /// Runs the condition of an option of the open menu: the arguments it set when it shows the
        /// option, null when it hides it (or the menu has no such option).
        /// </summary>
        public MenuCallbackArgs ShowOption(string optionId)
        {
            GameMenuOption option = CurrentMenu?.MenuOptions.Find(o => o.IdString == optionId);
            if (option == null)
            {
                return null;
            }
            MenuCallbackArgs args = new MenuCallbackArgs();
            return option.OnCondition == null || option.OnCondition(args) ? args : null;
        }

        /// <summary>
        /// The player picks an option of the open menu: when it shows enabled, its consequence runs.
        /// Returns whether it ran.
        /// </summary>
        public bool SelectOption(string optionId)
        {
            MenuCallbackArgs args = ShowOption(optionId);
            if (args == null || !args.IsEnabled)
            {
                return false;
            }
            CurrentMenu.MenuOptions.Find(o => o.IdString == optionId).OnConsequence?.Invoke(args);
            return true;
        }
    }
}
