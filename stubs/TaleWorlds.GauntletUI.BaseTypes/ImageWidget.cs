// Stand-in for a widget that shows its brush's image.
namespace TaleWorlds.GauntletUI.BaseTypes
{
    public class ImageWidget : BrushWidget
    {
        public ImageWidget(UIContext context) : base(context)
        {
        }

        public string HoveredCursorState { get => GetValue<string>(); set => SetValue(value); }
    }
}
