// Stand-in for the widgets of TaleWorlds.MountAndBlade.GauntletUI.Widgets.Multiplayer.Scoreboard that the generated screens create (MultiplayerScoreboardEndOfBattlePanelWidget, MultiplayerScoreboardScreenWidget, MultiplayerScoreboardSideWidget, MultiplayerScoreboardStatsListPanel): their properties, each set raising PropertyChanged.
using TaleWorlds.GauntletUI;
using TaleWorlds.GauntletUI.BaseTypes;

namespace TaleWorlds.MountAndBlade.GauntletUI.Widgets.Multiplayer.Scoreboard
{
    /// <summary>
    /// FirstDelay, SecondDelay and IsAvailable are only stored; unlike the game's panel, nothing is
    /// shown after a delay here.
    /// </summary>
    public class MultiplayerScoreboardEndOfBattlePanelWidget : Widget
    {
        public MultiplayerScoreboardEndOfBattlePanelWidget(UIContext context) : base(context)
        {
        }

        public float FirstDelay { get => GetValue<float>(); set => SetValue(value); }

        public bool IsAvailable { get => GetValue<bool>(); set => SetValue(value); }

        public float SecondDelay { get => GetValue<float>(); set => SetValue(value); }
    }

    public class MultiplayerScoreboardScreenWidget : Widget
    {
        public MultiplayerScoreboardScreenWidget(UIContext context) : base(context)
        {
        }

        public int DoubleColumnedWidth { get => GetValue<int>(); set => SetValue(value); }

        public bool IsSingleSide { get => GetValue<bool>(); set => SetValue(value); }

        public Widget SidesList { get => GetValue<Widget>(); set => SetValue(value); }

        public int SingleColumnedWidth { get => GetValue<int>(); set => SetValue(value); }
    }

    public class MultiplayerScoreboardSideWidget : Widget
    {
        public MultiplayerScoreboardSideWidget(UIContext context) : base(context)
        {
        }

        public string CultureId { get => GetValue<string>(); set => SetValue(value); }

        public bool UseSecondary { get => GetValue<bool>(); set => SetValue(value); }
    }

    /// <summary>
    /// The column width ratios are only stored; unlike the game's panel, the stub sizes no columns
    /// from them.
    /// </summary>
    public class MultiplayerScoreboardStatsListPanel : ListPanel
    {
        public MultiplayerScoreboardStatsListPanel(UIContext context) : base(context)
        {
        }

        public float NameColumnWidthRatio { get => GetValue<float>(); set => SetValue(value); }

        public float ScoreColumnWidthRatio { get => GetValue<float>(); set => SetValue(value); }

        public float SoldiersColumnWidthRatio { get => GetValue<float>(); set => SetValue(value); }
    }
}
