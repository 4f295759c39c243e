// Stand-in for a button: a brush widget that can be selected and fires "Click" when clicked.
using TaleWorlds.GauntletUI;

namespace TaleWorlds.GauntletUI.BaseTypes
{
    public enum ButtonType
    {
        Normal,
        Toggle,
        Radio
    }

    public class ButtonWidget : BrushWidget
    {
        public ButtonWidget(UIContext context) : base(context)
        {
        }

        public ButtonType ButtonType { get => GetValue<ButtonType>(); set => SetValue(value); }

        public bool IsSelected { get => GetValue<bool>(); set => SetValue(value); }
    }
}
