// Stand-in for the widgets of TaleWorlds.MountAndBlade.GauntletUI.Widgets.Multiplayer.Lobby.Armory that the generated screens create (MultiplayerLobbyClassFilterFactionItemButtonWidget): their properties, each set raising PropertyChanged.
using TaleWorlds.GauntletUI;
using TaleWorlds.GauntletUI.BaseTypes;

namespace TaleWorlds.MountAndBlade.GauntletUI.Widgets.Multiplayer.Lobby.Armory
{
    public class MultiplayerLobbyClassFilterFactionItemButtonWidget : ButtonWidget
    {
        public MultiplayerLobbyClassFilterFactionItemButtonWidget(UIContext context) : base(context)
        {
        }

        public string BaseBrushName { get => GetValue<string>(); set => SetValue(value); }

        public string Culture { get => GetValue<string>(); set => SetValue(value); }
    }
}
