// Stand-in for the widgets of TaleWorlds.MountAndBlade.GauntletUI.Widgets.Mission.KillFeed.General that the generated screens create (SingleplayerGeneralKillFeedWidget): their properties, each set raising PropertyChanged.
using TaleWorlds.GauntletUI;
using TaleWorlds.GauntletUI.BaseTypes;

namespace TaleWorlds.MountAndBlade.GauntletUI.Widgets.Mission.KillFeed.General
{
    public class SingleplayerGeneralKillFeedWidget : Widget
    {
        public SingleplayerGeneralKillFeedWidget(UIContext context) : base(context)
        {
        }
    }
}
