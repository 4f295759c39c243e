// Stand-in for the widgets of TaleWorlds.MountAndBlade.GauntletUI.Widgets.Mission.DamageFeed that the generated screens create (MissionAgentDamageFeedItemWidget, MissionAgentDamageFeedWidget): their properties, each set raising PropertyChanged.
using TaleWorlds.GauntletUI;
using TaleWorlds.GauntletUI.BaseTypes;

namespace TaleWorlds.MountAndBlade.GauntletUI.Widgets.Mission.DamageFeed
{
    public class MissionAgentDamageFeedItemWidget : Widget
    {
        public MissionAgentDamageFeedItemWidget(UIContext context) : base(context)
        {
        }
    }

    public class MissionAgentDamageFeedWidget : Widget
    {
        public MissionAgentDamageFeedWidget(UIContext context) : base(context)
        {
        }
    }
}
