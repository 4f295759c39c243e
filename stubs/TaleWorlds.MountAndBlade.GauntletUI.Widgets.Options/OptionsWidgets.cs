// Stand-in for the widgets of TaleWorlds.MountAndBlade.GauntletUI.Widgets.Options that the generated screens create (OptionsDropdownWidget): their properties, each set raising PropertyChanged.
using TaleWorlds.GauntletUI;
using TaleWorlds.GauntletUI.BaseTypes;

namespace TaleWorlds.MountAndBlade.GauntletUI.Widgets.Options
{
    public class OptionsDropdownWidget : Widget
    {
        public OptionsDropdownWidget(UIContext context) : base(context)
        {
        }

        public Widget Button { get => GetValue<Widget>(); set => SetValue(value); }

        public int CurrentSelectedIndex { get => GetValue<int>(); set => SetValue(value); }

        public Widget DropdownClipWidget { get => GetValue<Widget>(); set => SetValue(value); }

        public Widget DropdownContainerWidget { get => GetValue<Widget>(); set => SetValue(value); }

        public Widget ListPanel { get => GetValue<Widget>(); set => SetValue(value); }

        public Widget ScrollbarWidget { get => GetValue<Widget>(); set => SetValue(value); }

        public Widget TextWidget { get => GetValue<Widget>(); set => SetValue(value); }
    }
}
