// Stand-in for the widgets of TaleWorlds.MountAndBlade.GauntletUI.Widgets.Information that the generated screens create (MultiSelectionElementsWidget, TooltipWidget): their properties, each set raising PropertyChanged.
using TaleWorlds.GauntletUI;
using TaleWorlds.GauntletUI.BaseTypes;
using TaleWorlds.Library;

namespace TaleWorlds.MountAndBlade.GauntletUI.Widgets.Information
{
    public class MultiSelectionElementsWidget : Widget
    {
        public MultiSelectionElementsWidget(UIContext context) : base(context)
        {
        }

        public Widget DoneButtonWidget { get => GetValue<Widget>(); set => SetValue(value); }

        public int MaxSelectableOptionCount { get => GetValue<int>(); set => SetValue(value); }
    }

    /// <summary>
    /// Mode and the ally, enemy and neutral colors and brushes are only stored here; the game's
    /// tooltip applies them to its content, but this stub applies nothing.
    /// </summary>
    public class TooltipWidget : ListPanel
    {
        public TooltipWidget(UIContext context) : base(context)
        {
        }

        public Color AllyColor { get => GetValue<Color>(); set => SetValue(value); }

        public Brush AllyTroopsTextBrush { get => GetValue<Brush>(); set => SetValue(value); }

        public Color EnemyColor { get => GetValue<Color>(); set => SetValue(value); }

        public Brush EnemyTroopsTextBrush { get => GetValue<Brush>(); set => SetValue(value); }

        public int Mode { get => GetValue<int>(); set => SetValue(value); }

        public Color NeutralColor { get => GetValue<Color>(); set => SetValue(value); }

        public Brush NeutralTroopsTextBrush { get => GetValue<Brush>(); set => SetValue(value); }

        public Widget PropertyList { get => GetValue<Widget>(); set => SetValue(value); }

        public Widget PropertyListBackground { get => GetValue<Widget>(); set => SetValue(value); }
    }
}
