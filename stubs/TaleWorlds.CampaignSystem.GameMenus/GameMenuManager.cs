// Stand-in for the campaign's game menu manager: the menus with their options (from the game menu
// data and the behaviours), the menu open (its init runs when it opens), the menu to open when a
// conversation ends, and the player's view of an option (its condition) and pick of it (its
// consequence). An option added is printed as a plain line.
using System;
using System.Collections.Generic;
using System.Xml;
using TaleWorlds.ObjectSystem;

namespace TaleWorlds.CampaignSystem.GameMenus
{
    public class GameMenuManager
    {
        private readonly Dictionary<string, GameMenu> _menus = new Dictionary<string, GameMenu>();

        public GameMenu CurrentMenu { get; private set; }

        public MenuContext MenuContext { get; } = new MenuContext();

        /// <summary>
        /// The menu to open when the conversation held ends.
        /// </summary>
        public string NextMenu { get; internal set; }

        public Location NextLocation { get; set; }

        public Location PreviousLocation { get; set; }

        /// <summary>
        /// Reads the menus of a game menu data file (GameMenu elements, each deserialized with the
        /// type whose static methods its callbacks name).
        /// </summary>
        public void LoadGameMenus(Type typeOfGameMenusCallbacks, string xmlPath)
        {
            XmlDocument document = new XmlDocument();
            document.Load(xmlPath);
            foreach (XmlNode node in document.SelectNodes("GameMenus/GameMenu"))
            {
                GetGameMenu(node.Attributes["id"].Value).Deserialize(MBObjectManager.Instance, node, typeOfGameMenusCallbacks);
            }
        }

        public void AddGameMenu(string menuId, GameMenu.OnInitDelegate initDelegate)
        {
            GetGameMenu(menuId).OnInit = initDelegate;
        }

        public void SetNextMenu(string menuId)
        {
            NextMenu = menuId;
        }

        public void ExitToLast()
        {
            CurrentMenu = null;
        }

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
            CurrentMenu.OnInit?.Invoke(new MenuCallbackArgs { MenuContext = MenuContext });
        }

        /// <summary>
        /// Runs the condition of an option of the open menu: the arguments it set when it shows the
        /// option, null when it hides it (or the menu has no such option).
        /// </summary>
        public MenuCallbackArgs ShowOption(string optionId)
        {
            return ShowOption(optionId, -1);
        }

        /// <summary>
        /// As ShowOption; a repeatable option shows for the object at repeatIndex of the context's
        /// repeat list.
        /// </summary>
        public MenuCallbackArgs ShowOption(string optionId, int repeatIndex)
        {
            GameMenuOption option = CurrentMenu?.MenuOptions.Find(o => o.IdString == optionId);
            if (option == null)
            {
                return null;
            }
            MenuContext.CurrentRepeatableObject = option.IsRepeatable ? MenuContext.RepeatObjectList[repeatIndex] : null;
            MenuCallbackArgs args = new MenuCallbackArgs { MenuContext = MenuContext };
            return option.OnCondition == null || option.OnCondition(args) ? args : null;
        }

        /// <summary>
        /// The player picks an option of the open menu: when it shows enabled, its consequence runs.
        /// Returns whether it ran.
        /// </summary>
        public bool SelectOption(string optionId)
        {
            return SelectOption(optionId, -1);
        }

        public bool SelectOption(string optionId, int repeatIndex)
        {
            MenuCallbackArgs args = ShowOption(optionId, repeatIndex);
            if (args == null || !args.IsEnabled)
            {
                return false;
            }
            MenuContext.SelectedObject = MenuContext.CurrentRepeatableObject;
            CurrentMenu.MenuOptions.Find(o => o.IdString == optionId).OnConsequence?.Invoke(args);
            return true;
        }
    }
}
