// Stand-in for the widgets of TaleWorlds.MountAndBlade.GauntletUI.Widgets.Credits that the generated screens create (CreditsItemWidget): their properties, each set raising PropertyChanged.
using TaleWorlds.GauntletUI;
using TaleWorlds.GauntletUI.BaseTypes;

namespace TaleWorlds.MountAndBlade.GauntletUI.Widgets.Credits
{
    /// <summary>
    /// ItemType and the child widgets are only stored here; unlike the game's widget, nothing
    /// reacts when they change.
    /// </summary>
    public class CreditsItemWidget : Widget
    {
        public CreditsItemWidget(UIContext context) : base(context)
        {
        }

        public string ItemType { get => GetValue<string>(); set => SetValue(value); }

        public Widget CategoryWidget { get => GetValue<Widget>(); set => SetValue(value); }

        public Widget SectionWidget { get => GetValue<Widget>(); set => SetValue(value); }

        public Widget EntryWidget { get => GetValue<Widget>(); set => SetValue(value); }

        public Widget ImageWidget { get => GetValue<Widget>(); set => SetValue(value); }

        public Widget EmptyLineWidget { get => GetValue<Widget>(); set => SetValue(value); }
    }
}
