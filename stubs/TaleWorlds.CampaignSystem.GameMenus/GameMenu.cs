// Stand-in for a game menu (town, arena, back streets, ...): what runs when it opens and its
// options, read from the game menu data with the callbacks named there; the static calls open
// a menu in the campaign's game menu manager or leave it.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Xml;
using TaleWorlds.Localization;
using TaleWorlds.ObjectSystem;

namespace TaleWorlds.CampaignSystem.GameMenus
{
    public class GameMenu : MBObjectBase
    {
        public delegate void OnInitDelegate(MenuCallbackArgs args);

        public List<GameMenuOption> MenuOptions { get; } = new List<GameMenuOption>();

        public OnInitDelegate OnInit { get; internal set; }

        public GameMenu(string stringId) : base(stringId)
        {
        }

        /// <summary>
        /// Reads the menu's on_init and its options (each with its on_condition and
        /// on_consequence), the callbacks named by static methods of the callbacks' type.
        /// </summary>
        public override void Deserialize(MBObjectManager objectManager, XmlNode node, Type typeOfGameMenusCallbacks)
        {
            base.Deserialize(objectManager, node, typeOfGameMenusCallbacks);
            OnInit = Callback<OnInitDelegate>(typeOfGameMenusCallbacks, node.Attributes["on_init"]?.Value);
            foreach (XmlNode optionNode in node.SelectNodes("MenuOptions/MenuOption"))
            {
                MenuOptions.Add(new GameMenuOption(optionNode.Attributes["id"].Value, new TextObject(optionNode.Attributes["text"].Value),
                    Callback<GameMenuOption.OnConditionDelegate>(typeOfGameMenusCallbacks, optionNode.Attributes["on_condition"]?.Value),
                    Callback<GameMenuOption.OnConsequenceDelegate>(typeOfGameMenusCallbacks, optionNode.Attributes["on_consequence"]?.Value),
                    optionNode.Attributes["is_repeatable"]?.Value == "true"));
            }
        }

        /// <summary>
        /// The public static method of the type with the name, as a callback (null without a name).
        /// </summary>
        internal static T Callback<T>(Type type, string methodName) where T : Delegate
        {
            return methodName == null ? null : (T)Delegate.CreateDelegate(typeof(T), type.GetMethod(methodName, BindingFlags.Public | BindingFlags.Static));
        }

        public static void ActivateGameMenu(string menuId)
        {
            Campaign.Current.GameMenuManager.SetCurrentMenu(menuId);
        }

        public static void SwitchToMenu(string menuId)
        {
            Campaign.Current.GameMenuManager.SetCurrentMenu(menuId);
        }

        /// <summary>
        /// Leaves the menu for the map.
        /// </summary>
        public static void ExitToLast()
        {
            Campaign.Current.GameMenuManager.ExitToLast();
        }
    }
}
