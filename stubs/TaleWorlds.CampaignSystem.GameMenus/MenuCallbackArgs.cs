// Stand-in for what a game menu option's condition and consequence receive: how the option shows
// (enabled, tooltip, kind).
using TaleWorlds.Localization;

namespace TaleWorlds.CampaignSystem.GameMenus
{
    public class MenuCallbackArgs
    {
        public GameMenuOption.LeaveType optionLeaveType;

        public bool IsEnabled { get; set; } = true;

        public TextObject Tooltip { get; set; }
    }
}
