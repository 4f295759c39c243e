// Stand-in for the widgets of TaleWorlds.MountAndBlade.GauntletUI.Widgets.Multiplayer that the generated screens create (MultiplayerBattleResultColorizedWidget, MultiplayerEndOfRoundPanelBrushWidget, MultiplayerFactionBannerWidget, MultiplayerIntermissionNextMapImageWidget, MultiplayerItemTabButtonWidget, MultiplayerPollProgressionWidget, MultiplayerTeamPlayerAvatarButtonWidget, MultiplayerTroopTypeIconWidget): their properties, each set raising PropertyChanged.
using TaleWorlds.GauntletUI;
using TaleWorlds.GauntletUI.BaseTypes;
using TaleWorlds.Library;

namespace TaleWorlds.MountAndBlade.GauntletUI.Widgets.Multiplayer
{
    /// <summary>
    /// BattleResult picks none of the three colors here; the stub only stores them, while the
    /// game's widget colors itself by the result.
    /// </summary>
    public class MultiplayerBattleResultColorizedWidget : Widget
    {
        public MultiplayerBattleResultColorizedWidget(UIContext context) : base(context)
        {
        }

        public int BattleResult { get => GetValue<int>(); set => SetValue(value); }

        public Color DefeatColor { get => GetValue<Color>(); set => SetValue(value); }

        public Color DrawColor { get => GetValue<Color>(); set => SetValue(value); }

        public Color VictoryColor { get => GetValue<Color>(); set => SetValue(value); }
    }

    public class MultiplayerEndOfRoundPanelBrushWidget : BrushWidget
    {
        public MultiplayerEndOfRoundPanelBrushWidget(UIContext context) : base(context)
        {
        }

        public bool IsRoundWinner { get => GetValue<bool>(); set => SetValue(value); }
    }

    public class MultiplayerFactionBannerWidget : Widget
    {
        public MultiplayerFactionBannerWidget(UIContext context) : base(context)
        {
        }

        public Widget BannerWidget { get => GetValue<Widget>(); set => SetValue(value); }

        public string FactionCode { get => GetValue<string>(); set => SetValue(value); }

        public Widget IconWidget { get => GetValue<Widget>(); set => SetValue(value); }

        public bool UseSecondary { get => GetValue<bool>(); set => SetValue(value); }
    }

    public class MultiplayerIntermissionNextMapImageWidget : Widget
    {
        public MultiplayerIntermissionNextMapImageWidget(UIContext context) : base(context)
        {
        }

        public string MapID { get => GetValue<string>(); set => SetValue(value); }
    }

    public class MultiplayerItemTabButtonWidget : ButtonWidget
    {
        public MultiplayerItemTabButtonWidget(UIContext context) : base(context)
        {
        }

        public Widget IconWidget { get => GetValue<Widget>(); set => SetValue(value); }

        public string ItemType { get => GetValue<string>(); set => SetValue(value); }
    }

    public class MultiplayerPollProgressionWidget : Widget
    {
        public MultiplayerPollProgressionWidget(UIContext context) : base(context)
        {
        }

        public bool HasOngoingPoll { get => GetValue<bool>(); set => SetValue(value); }

        public Widget PollExtension { get => GetValue<Widget>(); set => SetValue(value); }
    }

    /// <summary>
    /// IsDead and DeathAlphaFactor are only stored; unlike the game's button, this stub does not
    /// dim the avatar.
    /// </summary>
    public class MultiplayerTeamPlayerAvatarButtonWidget : ButtonWidget
    {
        public MultiplayerTeamPlayerAvatarButtonWidget(UIContext context) : base(context)
        {
        }

        public Widget AvatarImage { get => GetValue<Widget>(); set => SetValue(value); }

        public float DeathAlphaFactor { get => GetValue<float>(); set => SetValue(value); }

        public bool IsDead { get => GetValue<bool>(); set => SetValue(value); }
    }

    /// <summary>
    /// IconSpriteType and ScaleFactor are only stored; unlike the game's widget, the stub sets no
    /// sprite on ForegroundWidget.
    /// </summary>
    public class MultiplayerTroopTypeIconWidget : Widget
    {
        public MultiplayerTroopTypeIconWidget(UIContext context) : base(context)
        {
        }

        public Widget ForegroundWidget { get => GetValue<Widget>(); set => SetValue(value); }

        public string IconSpriteType { get => GetValue<string>(); set => SetValue(value); }

        public float ScaleFactor { get => GetValue<float>(); set => SetValue(value); }
    }
}
