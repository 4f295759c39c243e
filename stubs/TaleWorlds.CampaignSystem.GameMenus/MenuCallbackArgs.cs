// Stand-in for what a game menu's init and an option's condition and consequence receive: the menu's
// context, how the option shows (enabled, tooltip, kind).
using TaleWorlds.Localization;

namespace TaleWorlds.CampaignSystem.GameMenus
{
    public class MenuCallbackArgs
    {
        public GameMenuOption.LeaveType optionLeaveType;

        public MenuContext MenuContext { get; internal set; }

        public bool IsEnabled { get; set; } = true;

        public TextObject Tooltip { get; set; }
    }
}
