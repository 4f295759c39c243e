// Stand-in for the widgets of TaleWorlds.MountAndBlade.GauntletUI.Widgets.Multiplayer.ClassLoadout that the generated screens create (ClassLoadoutTroopTupleCultureColorBrushWidget, MultiplayerClassLoadoutItemTabControllerButtonWidget, MultiplayerClassLoadoutItemTabListPanel, MultiplayerClassLoadoutTroopCardBrushWidget, MultiplayerClassLoadoutTroopSubclassButtonWidget, MultiplayerClassLoadoutTroopTupleVisualWidget): their properties, each set raising PropertyChanged.
using TaleWorlds.GauntletUI;
using TaleWorlds.GauntletUI.BaseTypes;

namespace TaleWorlds.MountAndBlade.GauntletUI.Widgets.Multiplayer.ClassLoadout
{
    /// <summary>
    /// FactionCode and UseSecondary are only stored; unlike the game's widget, the stub sets no
    /// brush color from them.
    /// </summary>
    public class ClassLoadoutTroopTupleCultureColorBrushWidget : BrushWidget
    {
        public ClassLoadoutTroopTupleCultureColorBrushWidget(UIContext context) : base(context)
        {
        }

        public string FactionCode { get => GetValue<string>(); set => SetValue(value); }

        public bool UseSecondary { get => GetValue<bool>(); set => SetValue(value); }
    }

    /// <summary>
    /// AnimationSpeed, CursorWidget and ItemTabList are only stored; the game's button acts on
    /// them, but this stub does not.
    /// </summary>
    public class MultiplayerClassLoadoutItemTabControllerButtonWidget : ButtonWidget
    {
        public MultiplayerClassLoadoutItemTabControllerButtonWidget(UIContext context) : base(context)
        {
        }

        public float AnimationSpeed { get => GetValue<float>(); set => SetValue(value); }

        public Widget CursorWidget { get => GetValue<Widget>(); set => SetValue(value); }

        public Widget ItemTabList { get => GetValue<Widget>(); set => SetValue(value); }
    }

    public class MultiplayerClassLoadoutItemTabListPanel : ListPanel
    {
        public MultiplayerClassLoadoutItemTabListPanel(UIContext context) : base(context)
        {
        }
    }

    public class MultiplayerClassLoadoutTroopCardBrushWidget : BrushWidget
    {
        public MultiplayerClassLoadoutTroopCardBrushWidget(UIContext context) : base(context)
        {
        }

        public Widget Border { get => GetValue<Widget>(); set => SetValue(value); }

        public Widget ClassBorder { get => GetValue<Widget>(); set => SetValue(value); }

        public Widget ClassFrame { get => GetValue<Widget>(); set => SetValue(value); }

        public string CultureID { get => GetValue<string>(); set => SetValue(value); }
    }

    public class MultiplayerClassLoadoutTroopSubclassButtonWidget : ButtonWidget
    {
        public MultiplayerClassLoadoutTroopSubclassButtonWidget(UIContext context) : base(context)
        {
        }

        public Widget IconWidget { get => GetValue<Widget>(); set => SetValue(value); }

        public string TroopType { get => GetValue<string>(); set => SetValue(value); }
    }

    public class MultiplayerClassLoadoutTroopTupleVisualWidget : Widget
    {
        public MultiplayerClassLoadoutTroopTupleVisualWidget(UIContext context) : base(context)
        {
        }

        public string FactionCode { get => GetValue<string>(); set => SetValue(value); }

        public string TroopTypeCode { get => GetValue<string>(); set => SetValue(value); }
    }
}
