// Stand-in for the widgets of TaleWorlds.MountAndBlade.GauntletUI.Widgets.Multiplayer.Perks that the generated screens create (MultiplayerPerkContainerPanelWidget, MultiplayerPerkItemToggleWidget, MultiplayerPerkPopupWidget): their properties, each set raising PropertyChanged.
using TaleWorlds.GauntletUI;
using TaleWorlds.GauntletUI.BaseTypes;

namespace TaleWorlds.MountAndBlade.GauntletUI.Widgets.Multiplayer.Perks
{
    public class MultiplayerPerkContainerPanelWidget : Widget
    {
        public MultiplayerPerkContainerPanelWidget(UIContext context) : base(context)
        {
        }

        public Widget PopupWidgetFirst { get => GetValue<Widget>(); set => SetValue(value); }

        public Widget PopupWidgetSecond { get => GetValue<Widget>(); set => SetValue(value); }

        public Widget PopupWidgetThird { get => GetValue<Widget>(); set => SetValue(value); }

        public Widget TroopTupleBodyWidget { get => GetValue<Widget>(); set => SetValue(value); }
    }

    /// <summary>
    /// IconType, IsSelectable and ContainerPanel are only stored here; the game's toggle acts on
    /// them, but this stub does not.
    /// </summary>
    public class MultiplayerPerkItemToggleWidget : ButtonWidget
    {
        public MultiplayerPerkItemToggleWidget(UIContext context) : base(context)
        {
        }

        public Widget ContainerPanel { get => GetValue<Widget>(); set => SetValue(value); }

        public string IconType { get => GetValue<string>(); set => SetValue(value); }

        public Widget IconWidget { get => GetValue<Widget>(); set => SetValue(value); }

        public bool IsSelectable { get => GetValue<bool>(); set => SetValue(value); }
    }

    public class MultiplayerPerkPopupWidget : Widget
    {
        public MultiplayerPerkPopupWidget(UIContext context) : base(context)
        {
        }
    }
}
