// Stand-in for the widgets of TaleWorlds.MountAndBlade.GauntletUI.Widgets.Multiplayer.HUD that the generated screens create (DuelArenaFlagVisualBrushWidget, HUDExtensionBrushWidget, MoraleArrowBrushWidget, MoraleWidget, MultiplayerDeathCardWidget, ServerStatusItemBrushWidget): their properties, each set raising PropertyChanged.
using TaleWorlds.GauntletUI;
using TaleWorlds.GauntletUI.BaseTypes;

namespace TaleWorlds.MountAndBlade.GauntletUI.Widgets.Multiplayer.HUD
{
    public class DuelArenaFlagVisualBrushWidget : BrushWidget
    {
        public DuelArenaFlagVisualBrushWidget(UIContext context) : base(context)
        {
        }

        public int ArenaType { get => GetValue<int>(); set => SetValue(value); }
    }

    public class HUDExtensionBrushWidget : Widget
    {
        public HUDExtensionBrushWidget(UIContext context) : base(context)
        {
        }

        public bool IsOrderActive { get => GetValue<bool>(); set => SetValue(value); }

        public float OrderEnabledAlpha { get => GetValue<float>(); set => SetValue(value); }
    }

    public class MoraleArrowBrushWidget : BrushWidget
    {
        public MoraleArrowBrushWidget(UIContext context) : base(context)
        {
        }

        public bool AreMoralesIndependent { get => GetValue<bool>(); set => SetValue(value); }
    }

    /// <summary>
    /// MoralePercentage and the item brushes are only stored: unlike the game's widget, the stub
    /// creates no items in ItemContainer and colors nothing by the team color strings.
    /// </summary>
    public class MoraleWidget : Widget
    {
        public MoraleWidget(UIContext context) : base(context)
        {
        }

        public Widget Container { get => GetValue<Widget>(); set => SetValue(value); }

        public bool ExtendToLeft { get => GetValue<bool>(); set => SetValue(value); }

        public Widget FlowArrowWidget { get => GetValue<Widget>(); set => SetValue(value); }

        public int IncreaseLevel { get => GetValue<int>(); set => SetValue(value); }

        public Brush ItemBackgroundBrush { get => GetValue<Brush>(); set => SetValue(value); }

        public Brush ItemBrush { get => GetValue<Brush>(); set => SetValue(value); }

        public Widget ItemContainer { get => GetValue<Widget>(); set => SetValue(value); }

        public Brush ItemGlowBrush { get => GetValue<Brush>(); set => SetValue(value); }

        public int MoralePercentage { get => GetValue<int>(); set => SetValue(value); }

        public string TeamColorAsStr { get => GetValue<string>(); set => SetValue(value); }

        public string TeamColorAsStrSecondary { get => GetValue<string>(); set => SetValue(value); }
    }

    /// <summary>
    /// IsActive and the fade modifiers are only stored, so the card does not fade in or out here,
    /// and IsSelfInflicted picks no title brush as it does in the game.
    /// </summary>
    public class MultiplayerDeathCardWidget : Widget
    {
        public MultiplayerDeathCardWidget(UIContext context) : base(context)
        {
        }

        public float FadeInModifier { get => GetValue<float>(); set => SetValue(value); }

        public float FadeOutModifier { get => GetValue<float>(); set => SetValue(value); }

        public bool IsActive { get => GetValue<bool>(); set => SetValue(value); }

        public bool IsSelfInflicted { get => GetValue<bool>(); set => SetValue(value); }

        public Widget KillCountContainer { get => GetValue<Widget>(); set => SetValue(value); }

        public bool KillCountsEnabled { get => GetValue<bool>(); set => SetValue(value); }

        public Widget KillerNameTextWidget { get => GetValue<Widget>(); set => SetValue(value); }

        public Brush NormalBrushTitleBrush { get => GetValue<Brush>(); set => SetValue(value); }

        public Brush SelfInflictedTitleBrush { get => GetValue<Brush>(); set => SetValue(value); }

        public Widget TitleTextWidget { get => GetValue<Widget>(); set => SetValue(value); }

        public Widget WeaponTextWidget { get => GetValue<Widget>(); set => SetValue(value); }
    }

    public class ServerStatusItemBrushWidget : BrushWidget
    {
        public ServerStatusItemBrushWidget(UIContext context) : base(context)
        {
        }

        public int Status { get => GetValue<int>(); set => SetValue(value); }
    }
}
