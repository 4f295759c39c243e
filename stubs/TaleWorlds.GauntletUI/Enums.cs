// Stand-in for the UI framework's layout enums.
namespace TaleWorlds.GauntletUI
{
    public enum SizePolicy
    {
        Fixed,
        StretchToParent,
        CoverChildren
    }

    public enum HorizontalAlignment
    {
        Left,
        Center,
        Right
    }

    public enum VerticalAlignment
    {
        Top,
        Center,
        Bottom
    }

    public enum AlignmentAxis
    {
        Horizontal,
        Vertical
    }
}
