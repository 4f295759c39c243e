// Stand-in for the widgets of TaleWorlds.MountAndBlade.GauntletUI.Widgets.Mission.KillFeed.Personal that the generated screens create (SingleplayerPersonalKillFeedWidget): their properties, each set raising PropertyChanged.
using TaleWorlds.GauntletUI;
using TaleWorlds.GauntletUI.BaseTypes;

namespace TaleWorlds.MountAndBlade.GauntletUI.Widgets.Mission.KillFeed.Personal
{
    public class SingleplayerPersonalKillFeedWidget : Widget
    {
        public SingleplayerPersonalKillFeedWidget(UIContext context) : base(context)
        {
        }
    }
}
