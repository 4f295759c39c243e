// Stand-in for the widgets of TaleWorlds.MountAndBlade.GauntletUI.Widgets.Mission that the generated screens create (AgentAmmoTextWidget, AgentHealthWidget, AgentWeaponPassiveUsageVisualBrushWidget, CrosshairWidget): their properties, each set raising PropertyChanged.
using TaleWorlds.GauntletUI;
using TaleWorlds.GauntletUI.BaseTypes;

namespace TaleWorlds.MountAndBlade.GauntletUI.Widgets.Mission
{
    public class AgentAmmoTextWidget : BrushWidget
    {
        public AgentAmmoTextWidget(UIContext context) : base(context)
        {
        }

        public int IntText { get => GetValue<int>(); set => SetValue(value); }

        public bool IsAlertEnabled { get => GetValue<bool>(); set => SetValue(value); }
    }

    /// <summary>
    /// Health and MaxHealth are only stored: unlike the game's widget, the stub neither resizes
    /// HealthBar nor adds drop widgets to HealthDropContainer when health falls.
    /// </summary>
    public class AgentHealthWidget : Widget
    {
        public AgentHealthWidget(UIContext context) : base(context)
        {
        }

        public int Health { get => GetValue<int>(); set => SetValue(value); }

        public Widget HealthBar { get => GetValue<Widget>(); set => SetValue(value); }

        public Brush HealthDropBrush { get => GetValue<Brush>(); set => SetValue(value); }

        public Widget HealthDropContainer { get => GetValue<Widget>(); set => SetValue(value); }

        public int MaxHealth { get => GetValue<int>(); set => SetValue(value); }

        public bool ShowHealthBar { get => GetValue<bool>(); set => SetValue(value); }
    }

    public class AgentWeaponPassiveUsageVisualBrushWidget : BrushWidget
    {
        public AgentWeaponPassiveUsageVisualBrushWidget(UIContext context) : base(context)
        {
        }

        public int CouchLanceState { get => GetValue<int>(); set => SetValue(value); }
    }

    /// <summary>
    /// The opacity, accuracy and hit values are only kept; unlike the game's widget, this stub does
    /// not move or fade the arrows and markers.
    /// </summary>
    public class CrosshairWidget : Widget
    {
        public CrosshairWidget(UIContext context) : base(context)
        {
        }

        public Widget BottomArrow { get => GetValue<Widget>(); set => SetValue(value); }

        public float BottomArrowOpacity { get => GetValue<float>(); set => SetValue(value); }

        public float CrosshairAccuracy { get => GetValue<float>(); set => SetValue(value); }

        public float CrosshairScale { get => GetValue<float>(); set => SetValue(value); }

        public Widget HeadshotMarker { get => GetValue<Widget>(); set => SetValue(value); }

        public Widget HitMarker { get => GetValue<Widget>(); set => SetValue(value); }

        public bool IsHumanoidHeadshot { get => GetValue<bool>(); set => SetValue(value); }

        public bool IsTargetInvalid { get => GetValue<bool>(); set => SetValue(value); }

        public bool IsVictimDead { get => GetValue<bool>(); set => SetValue(value); }

        public Widget LeftArrow { get => GetValue<Widget>(); set => SetValue(value); }

        public float LeftArrowOpacity { get => GetValue<float>(); set => SetValue(value); }

        public Widget RightArrow { get => GetValue<Widget>(); set => SetValue(value); }

        public float RightArrowOpacity { get => GetValue<float>(); set => SetValue(value); }

        public bool ShowHitMarker { get => GetValue<bool>(); set => SetValue(value); }

        public Widget TopArrow { get => GetValue<Widget>(); set => SetValue(value); }

        public float TopArrowOpacity { get => GetValue<float>(); set => SetValue(value); }
    }
}
