// Stand-in for the widgets of TaleWorlds.MountAndBlade.GauntletUI.Widgets.Multiplayer.AdminMessage that the generated screens create (MultiplayerAdminMessageItemWidget, MultiplayerAdminMessageWidget): their properties, each set raising PropertyChanged.
using TaleWorlds.GauntletUI;
using TaleWorlds.GauntletUI.BaseTypes;

namespace TaleWorlds.MountAndBlade.GauntletUI.Widgets.Multiplayer.AdminMessage
{
    public class MultiplayerAdminMessageItemWidget : Widget
    {
        public MultiplayerAdminMessageItemWidget(UIContext context) : base(context)
        {
        }
    }

    public class MultiplayerAdminMessageWidget : Widget
    {
        public MultiplayerAdminMessageWidget(UIContext context) : base(context)
        {
        }
    }
}
