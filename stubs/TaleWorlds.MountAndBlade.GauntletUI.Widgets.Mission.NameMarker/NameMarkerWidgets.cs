// Stand-in for the widgets of TaleWorlds.MountAndBlade.GauntletUI.Widgets.Mission.NameMarker that the generated screens create (AlwaysVisibleNameMarkerListPanel, DuelTargetMarkerListPanel, NameMarkerScreenWidget): their properties, each set raising PropertyChanged.
using TaleWorlds.GauntletUI;
using TaleWorlds.GauntletUI.BaseTypes;
using TaleWorlds.Library;

namespace TaleWorlds.MountAndBlade.GauntletUI.Widgets.Mission.NameMarker
{
    public class AlwaysVisibleNameMarkerListPanel : ListPanel
    {
        public AlwaysVisibleNameMarkerListPanel(UIContext context) : base(context)
        {
        }

        public Vec2 Position { get => GetValue<Vec2>(); set => SetValue(value); }
    }

    /// <summary>
    /// Position and the duel flags are only stored; the game's panel places itself and restyles its
    /// borders from them, but this stub does neither.
    /// </summary>
    public class DuelTargetMarkerListPanel : ListPanel
    {
        public DuelTargetMarkerListPanel(UIContext context) : base(context)
        {
        }

        public Widget ActionText { get => GetValue<Widget>(); set => SetValue(value); }

        public Widget Background { get => GetValue<Widget>(); set => SetValue(value); }

        public Widget Border { get => GetValue<Widget>(); set => SetValue(value); }

        public bool HasPlayerSentDuelRequest { get => GetValue<bool>(); set => SetValue(value); }

        public bool HasTargetSentDuelRequest { get => GetValue<bool>(); set => SetValue(value); }

        public bool IsAgentFocused { get => GetValue<bool>(); set => SetValue(value); }

        public bool IsAgentInScreenBoundaries { get => GetValue<bool>(); set => SetValue(value); }

        public bool IsAvailable { get => GetValue<bool>(); set => SetValue(value); }

        public bool IsTracked { get => GetValue<bool>(); set => SetValue(value); }

        public Vec2 Position { get => GetValue<Vec2>(); set => SetValue(value); }

        public Widget TroopClassBorder { get => GetValue<Widget>(); set => SetValue(value); }

        public int WSign { get => GetValue<int>(); set => SetValue(value); }
    }

    /// <summary>
    /// TargetAlphaValue and IsMarkersEnabled are only stored; nothing fades the markers here.
    /// </summary>
    public class NameMarkerScreenWidget : Widget
    {
        public NameMarkerScreenWidget(UIContext context) : base(context)
        {
        }

        public bool IsMarkersEnabled { get => GetValue<bool>(); set => SetValue(value); }

        public Widget MarkersContainer { get => GetValue<Widget>(); set => SetValue(value); }

        public float TargetAlphaValue { get => GetValue<float>(); set => SetValue(value); }
    }
}
