// Stand-in for the widgets of TaleWorlds.MountAndBlade.GauntletUI.Widgets.Popup that the generated screens create (TextQueryParentWidget): their properties, each set raising PropertyChanged.
using TaleWorlds.GauntletUI;
using TaleWorlds.GauntletUI.BaseTypes;

namespace TaleWorlds.MountAndBlade.GauntletUI.Widgets.Popup
{
    public class TextQueryParentWidget : Widget
    {
        public TextQueryParentWidget(UIContext context) : base(context)
        {
        }

        public Widget TextInputWidget { get => GetValue<Widget>(); set => SetValue(value); }
    }
}
