// Stand-in for a list panel's stacking layout and its methods.
namespace TaleWorlds.GauntletUI.Layout
{
    public enum LayoutMethod
    {
        HorizontalLeftToRight,
        HorizontalRightToLeft,
        HorizontalCentered,
        HorizontalSpaced,
        VerticalTopToBottom,
        VerticalBottomToTop
    }

    public class StackLayout
    {
        public LayoutMethod LayoutMethod { get; set; }
    }
}
