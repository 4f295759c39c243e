// Stand-in for the widgets of TaleWorlds.GauntletUI that the generated screens create (CircleActionSelectorWidget): their properties, each set raising PropertyChanged.
using TaleWorlds.GauntletUI.BaseTypes;

namespace TaleWorlds.GauntletUI
{
    public class CircleActionSelectorWidget : Widget
    {
        public CircleActionSelectorWidget(UIContext context) : base(context)
        {
        }

        public float DistanceFromCenterModifier { get => GetValue<float>(); set => SetValue(value); }
    }
}
