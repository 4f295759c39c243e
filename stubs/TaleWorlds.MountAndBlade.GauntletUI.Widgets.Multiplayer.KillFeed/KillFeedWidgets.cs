// Stand-in for the widgets of TaleWorlds.MountAndBlade.GauntletUI.Widgets.Multiplayer.KillFeed that the generated screens create (MultiplayerDuelKillFeedItemWidget, MultiplayerGeneralKillFeedItemWidget, MultiplayerGeneralKillFeedWidget, MultiplayerPersonalKillFeedItemWidget, MultiplayerPersonalKillFeedWidget): their properties, each set raising PropertyChanged.
using TaleWorlds.GauntletUI;
using TaleWorlds.GauntletUI.BaseTypes;

namespace TaleWorlds.MountAndBlade.GauntletUI.Widgets.Multiplayer.KillFeed
{
    /// <summary>
    /// IsEndOfDuel and the name, score and background widgets are only stored; unlike the game's
    /// item, nothing restyles them here.
    /// </summary>
    public class MultiplayerDuelKillFeedItemWidget : Widget
    {
        public MultiplayerDuelKillFeedItemWidget(UIContext context) : base(context)
        {
        }

        public Widget Background { get => GetValue<Widget>(); set => SetValue(value); }

        public bool IsEndOfDuel { get => GetValue<bool>(); set => SetValue(value); }

        public Widget MurdererCompassBackground { get => GetValue<Widget>(); set => SetValue(value); }

        public Widget MurdererNameText { get => GetValue<Widget>(); set => SetValue(value); }

        public Widget MurdererScoreText { get => GetValue<Widget>(); set => SetValue(value); }

        public Widget VictimCompassBackground { get => GetValue<Widget>(); set => SetValue(value); }

        public Widget VictimNameText { get => GetValue<Widget>(); set => SetValue(value); }

        public Widget VictimScoreText { get => GetValue<Widget>(); set => SetValue(value); }
    }

    public class MultiplayerGeneralKillFeedItemWidget : Widget
    {
        public MultiplayerGeneralKillFeedItemWidget(UIContext context) : base(context)
        {
        }
    }

    public class MultiplayerGeneralKillFeedWidget : Widget
    {
        public MultiplayerGeneralKillFeedWidget(UIContext context) : base(context)
        {
        }

        public float VerticalPaddingAmount { get => GetValue<float>(); set => SetValue(value); }
    }

    /// <summary>
    /// Amount, ItemType and Message are only stored; nothing reacts to them here, unlike the game's
    /// feed item.
    /// </summary>
    public class MultiplayerPersonalKillFeedItemWidget : Widget
    {
        public MultiplayerPersonalKillFeedItemWidget(UIContext context) : base(context)
        {
        }

        public int Amount { get => GetValue<int>(); set => SetValue(value); }

        public Widget AmountTextWidget { get => GetValue<Widget>(); set => SetValue(value); }

        public int ItemType { get => GetValue<int>(); set => SetValue(value); }

        public string Message { get => GetValue<string>(); set => SetValue(value); }

        public Widget MessageTextWidget { get => GetValue<Widget>(); set => SetValue(value); }

        public Widget NotificationBackgroundWidget { get => GetValue<Widget>(); set => SetValue(value); }

        public Widget NotificationTypeIconWidget { get => GetValue<Widget>(); set => SetValue(value); }
    }

    public class MultiplayerPersonalKillFeedWidget : Widget
    {
        public MultiplayerPersonalKillFeedWidget(UIContext context) : base(context)
        {
        }
    }
}
