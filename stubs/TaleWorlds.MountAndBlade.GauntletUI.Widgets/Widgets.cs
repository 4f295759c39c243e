// Stand-in for the widgets of TaleWorlds.MountAndBlade.GauntletUI.Widgets that the generated screens create (AutoHideRichTextWidget, BoolStateChangerWidget, CharacterTableauWidget, ContextMenuBrushWidget, ContextMenuItemWidget, CounterTextBrushWidget, DimensionSyncWidget, GameNotificationWidget, HintWidget, ImageIdentifierWidget, InitialMenuAnimControllerWidget, ItemTypeVisualBrushWidget, MaskedTextureWidget, NavigatableGridWidget, NavigatableListPanel, NavigationAutoScrollWidget, NavigationForcedScopeCollectionTargeter, NavigationScopeTargeter, NavigationTargetSwitcher, NumericUpDownWidget, ScreenBackgroundBrushWidget, SortButtonWidget): their properties, each set raising PropertyChanged.
using TaleWorlds.GauntletUI;
using TaleWorlds.GauntletUI.BaseTypes;
using TaleWorlds.GauntletUI.GamepadNavigation;

namespace TaleWorlds.MountAndBlade.GauntletUI.Widgets
{
    public class AutoHideRichTextWidget : RichTextWidget
    {
        public AutoHideRichTextWidget(UIContext context) : base(context)
        {
        }

        public Widget WidgetToHideIfEmpty { get => GetValue<Widget>(); set => SetValue(value); }
    }

    public class BoolStateChangerWidget : Widget
    {
        public BoolStateChangerWidget(UIContext context) : base(context)
        {
        }

        public bool BooleanCheck { get => GetValue<bool>(); set => SetValue(value); }

        public string FalseState { get => GetValue<string>(); set => SetValue(value); }

        public Widget TargetWidget { get => GetValue<Widget>(); set => SetValue(value); }

        public string TrueState { get => GetValue<string>(); set => SetValue(value); }
    }

    public class CharacterTableauWidget : Widget
    {
        public CharacterTableauWidget(UIContext context) : base(context)
        {
        }

        public uint ArmorColor1 { get => GetValue<uint>(); set => SetValue(value); }

        public uint ArmorColor2 { get => GetValue<uint>(); set => SetValue(value); }

        public string BannerCodeText { get => GetValue<string>(); set => SetValue(value); }

        public string BodyProperties { get => GetValue<string>(); set => SetValue(value); }

        public string CharStringId { get => GetValue<string>(); set => SetValue(value); }

        public string EquipmentCode { get => GetValue<string>(); set => SetValue(value); }

        public bool IsFemale { get => GetValue<bool>(); set => SetValue(value); }

        public string MountCreationKey { get => GetValue<string>(); set => SetValue(value); }

        public int Race { get => GetValue<int>(); set => SetValue(value); }

        public int StanceIndex { get => GetValue<int>(); set => SetValue(value); }
    }

    public class ContextMenuBrushWidget : BrushWidget
    {
        public ContextMenuBrushWidget(UIContext context) : base(context)
        {
        }

        public Widget ActionListPanel { get => GetValue<Widget>(); set => SetValue(value); }

        public bool IsActivated { get => GetValue<bool>(); set => SetValue(value); }

        public Widget ScrollPanelToWatch { get => GetValue<Widget>(); set => SetValue(value); }
    }

    public class ContextMenuItemWidget : Widget
    {
        public ContextMenuItemWidget(UIContext context) : base(context)
        {
        }

        public Widget ActionButtonWidget { get => GetValue<Widget>(); set => SetValue(value); }

        public string TypeIconState { get => GetValue<string>(); set => SetValue(value); }

        public Widget TypeIconWidget { get => GetValue<Widget>(); set => SetValue(value); }
    }

    public class CounterTextBrushWidget : BrushWidget
    {
        public CounterTextBrushWidget(UIContext context) : base(context)
        {
        }

        public bool Clamped { get => GetValue<bool>(); set => SetValue(value); }

        public int IntTarget { get => GetValue<int>(); set => SetValue(value); }

        public float MinValue { get => GetValue<float>(); set => SetValue(value); }
    }

    public class DimensionSyncWidget : Widget
    {
        public enum Dimensions
        {
            Horizontal,
            Vertical
        }

        public DimensionSyncWidget(UIContext context) : base(context)
        {
        }

        public Dimensions DimensionToSync { get => GetValue<Dimensions>(); set => SetValue(value); }

        public int PaddingAmount { get => GetValue<int>(); set => SetValue(value); }

        public Widget WidgetToCopyHeightFrom { get => GetValue<Widget>(); set => SetValue(value); }
    }

    public class GameNotificationWidget : Widget
    {
        public GameNotificationWidget(UIContext context) : base(context)
        {
        }

        public Widget AnnouncerImageIdentifier { get => GetValue<Widget>(); set => SetValue(value); }

        public int NotificationId { get => GetValue<int>(); set => SetValue(value); }

        public float RampDownInSeconds { get => GetValue<float>(); set => SetValue(value); }

        public float RampUpInSeconds { get => GetValue<float>(); set => SetValue(value); }

        public Widget TextWidget { get => GetValue<Widget>(); set => SetValue(value); }

        public float TotalTime { get => GetValue<float>(); set => SetValue(value); }
    }

    public class HintWidget : Widget
    {
        public HintWidget(UIContext context) : base(context)
        {
        }
    }

    public class ImageIdentifierWidget : Widget
    {
        public ImageIdentifierWidget(UIContext context) : base(context)
        {
        }

        public string AdditionalArgs { get => GetValue<string>(); set => SetValue(value); }

        public bool CircularClipEnabled { get => GetValue<bool>(); set => SetValue(value); }

        public float CircularClipRadius { get => GetValue<float>(); set => SetValue(value); }

        public bool HideWhenNull { get => GetValue<bool>(); set => SetValue(value); }

        public string ImageId { get => GetValue<string>(); set => SetValue(value); }

        public int ImageTypeCode { get => GetValue<int>(); set => SetValue(value); }

        public bool IsBig { get => GetValue<bool>(); set => SetValue(value); }

        public bool IsCircularClipRadiusHalfOfHeight { get => GetValue<bool>(); set => SetValue(value); }
    }

    public class InitialMenuAnimControllerWidget : Widget
    {
        public InitialMenuAnimControllerWidget(UIContext context) : base(context)
        {
        }

        public float InitialWaitTime { get => GetValue<float>(); set => SetValue(value); }

        public bool IsAnimEnabled { get => GetValue<bool>(); set => SetValue(value); }

        public float OptionFadeInTime { get => GetValue<float>(); set => SetValue(value); }

        public Widget OptionsList { get => GetValue<Widget>(); set => SetValue(value); }

        public float WaitTimeBetweenOptions { get => GetValue<float>(); set => SetValue(value); }
    }

    public class ItemTypeVisualBrushWidget : BrushWidget
    {
        public ItemTypeVisualBrushWidget(UIContext context) : base(context)
        {
        }

        public string ItemTypeAsString { get => GetValue<string>(); set => SetValue(value); }
    }

    public class MaskedTextureWidget : BrushWidget
    {
        public MaskedTextureWidget(UIContext context) : base(context)
        {
        }

        public string AdditionalArgs { get => GetValue<string>(); set => SetValue(value); }

        public string ImageId { get => GetValue<string>(); set => SetValue(value); }

        public int ImageTypeCode { get => GetValue<int>(); set => SetValue(value); }

        public float OverlayTextureScale { get => GetValue<float>(); set => SetValue(value); }
    }

    public class NavigatableGridWidget : Widget
    {
        public NavigatableGridWidget(UIContext context) : base(context)
        {
        }

        public int ColumnCount { get => GetValue<int>(); set => SetValue(value); }

        public float DefaultCellHeight { get => GetValue<float>(); set => SetValue(value); }

        public float DefaultCellWidth { get => GetValue<float>(); set => SetValue(value); }

        public int MaxIndex { get => GetValue<int>(); set => SetValue(value); }

        public int MinIndex { get => GetValue<int>(); set => SetValue(value); }
    }

    public class NavigatableListPanel : ListPanel
    {
        public NavigatableListPanel(UIContext context) : base(context)
        {
        }

        public int MaxIndex { get => GetValue<int>(); set => SetValue(value); }

        public int MinIndex { get => GetValue<int>(); set => SetValue(value); }
    }

    public class NavigationAutoScrollWidget : Widget
    {
        public NavigationAutoScrollWidget(UIContext context) : base(context)
        {
        }

        public Widget ScrollTarget { get => GetValue<Widget>(); set => SetValue(value); }

        public int ScrollYOffset { get => GetValue<int>(); set => SetValue(value); }

        public Widget TrackedWidget { get => GetValue<Widget>(); set => SetValue(value); }
    }

    public class NavigationForcedScopeCollectionTargeter : Widget
    {
        public NavigationForcedScopeCollectionTargeter(UIContext context) : base(context)
        {
        }

        public Widget CollectionParent { get => GetValue<Widget>(); set => SetValue(value); }
    }

    public class NavigationScopeTargeter : Widget
    {
        public NavigationScopeTargeter(UIContext context) : base(context)
        {
        }

        public int AlternateMovementStepSize { get => GetValue<int>(); set => SetValue(value); }

        public GamepadNavigationTypes AlternateScopeMovements { get => GetValue<GamepadNavigationTypes>(); set => SetValue(value); }

        public bool HasCircularMovement { get => GetValue<bool>(); set => SetValue(value); }

        public bool IsDefaultNavigationScope { get => GetValue<bool>(); set => SetValue(value); }

        public bool IsScopeEnabled { get => GetValue<bool>(); set => SetValue(value); }

        public string RightNavigationScope { get => GetValue<string>(); set => SetValue(value); }

        public string ScopeID { get => GetValue<string>(); set => SetValue(value); }

        public GamepadNavigationTypes ScopeMovements { get => GetValue<GamepadNavigationTypes>(); set => SetValue(value); }

        public Widget ScopeParent { get => GetValue<Widget>(); set => SetValue(value); }
    }

    public class NavigationTargetSwitcher : Widget
    {
        public NavigationTargetSwitcher(UIContext context) : base(context)
        {
        }

        public Widget FromTarget { get => GetValue<Widget>(); set => SetValue(value); }

        public Widget ToTarget { get => GetValue<Widget>(); set => SetValue(value); }
    }

    public class NumericUpDownWidget : Widget
    {
        public NumericUpDownWidget(UIContext context) : base(context)
        {
        }

        public Widget DownButton { get => GetValue<Widget>(); set => SetValue(value); }

        public float MaxValue { get => GetValue<float>(); set => SetValue(value); }

        public float MinValue { get => GetValue<float>(); set => SetValue(value); }

        public bool ShowOneAdded { get => GetValue<bool>(); set => SetValue(value); }

        public Widget TextWidget { get => GetValue<Widget>(); set => SetValue(value); }

        public Widget UpButton { get => GetValue<Widget>(); set => SetValue(value); }

        public float Value { get => GetValue<float>(); set => SetValue(value); }
    }

    public class ScreenBackgroundBrushWidget : BrushWidget
    {
        public ScreenBackgroundBrushWidget(UIContext context) : base(context)
        {
        }

        public bool AnimEnabled { get => GetValue<bool>(); set => SetValue(value); }

        public bool IsFullscreenImageEnabled { get => GetValue<bool>(); set => SetValue(value); }

        public bool IsParticleVisible { get => GetValue<bool>(); set => SetValue(value); }

        public bool IsSmokeVisible { get => GetValue<bool>(); set => SetValue(value); }

        public float ParticleSpeedModifier { get => GetValue<float>(); set => SetValue(value); }

        public float SmokeSpeedModifier { get => GetValue<float>(); set => SetValue(value); }

        public Widget ParticleWidget1 { get => GetValue<Widget>(); set => SetValue(value); }

        public Widget ParticleWidget2 { get => GetValue<Widget>(); set => SetValue(value); }

        public Widget SmokeWidget1 { get => GetValue<Widget>(); set => SetValue(value); }

        public Widget SmokeWidget2 { get => GetValue<Widget>(); set => SetValue(value); }
    }

    public class SortButtonWidget : ButtonWidget
    {
        public SortButtonWidget(UIContext context) : base(context)
        {
        }

        public int SortState { get => GetValue<int>(); set => SetValue(value); }

        public Widget SortVisualWidget { get => GetValue<Widget>(); set => SetValue(value); }
    }
}
