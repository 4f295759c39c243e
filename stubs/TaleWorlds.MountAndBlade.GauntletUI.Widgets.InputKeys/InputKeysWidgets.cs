// Stand-in for the widgets of TaleWorlds.MountAndBlade.GauntletUI.Widgets.InputKeys that the generated screens create (InputKeyVisualWidget): their properties, each set raising PropertyChanged.
using TaleWorlds.GauntletUI;
using TaleWorlds.GauntletUI.BaseTypes;

namespace TaleWorlds.MountAndBlade.GauntletUI.Widgets.InputKeys
{
    public class InputKeyVisualWidget : Widget
    {
        public InputKeyVisualWidget(UIContext context) : base(context)
        {
        }

        public string KeyID { get => GetValue<string>(); set => SetValue(value); }

        public bool HideIfNone { get => GetValue<bool>(); set => SetValue(value); }
    }
}
