// Stand-in for the widgets of TaleWorlds.GauntletUI.ExtraWidgets that the generated screens create (DelayedStateChanger, FillBar, FillBarVerticalClipWidget, FillBarWidget, ScrollingRichTextWidget, ScrollingTextWidget, TabControl, TabToggleWidget, ValueBasedVisibilityWidget): their properties, each set raising PropertyChanged.
using TaleWorlds.GauntletUI.BaseTypes;
using TaleWorlds.TwoDimension;

namespace TaleWorlds.GauntletUI.ExtraWidgets
{
    public class DelayedStateChanger : Widget
    {
        public DelayedStateChanger(UIContext context) : base(context)
        {
        }

        public float Delay { get => GetValue<float>(); set => SetValue(value); }

        public string State { get => GetValue<string>(); set => SetValue(value); }

        public bool StateResetable { get => GetValue<bool>(); set => SetValue(value); }

        public Widget TargetWidget { get => GetValue<Widget>(); set => SetValue(value); }

        public bool Trigger { get => GetValue<bool>(); set => SetValue(value); }
    }

    public class FillBar : BrushWidget
    {
        public FillBar(UIContext context) : base(context)
        {
        }

        public int CurrentAmount { get => GetValue<int>(); set => SetValue(value); }

        public int InitialAmount { get => GetValue<int>(); set => SetValue(value); }

        public float InitialAmountAsFloat { get => GetValue<float>(); set => SetValue(value); }

        public bool IsVertical { get => GetValue<bool>(); set => SetValue(value); }

        public int MaxAmount { get => GetValue<int>(); set => SetValue(value); }
    }

    public class FillBarVerticalClipWidget : Widget
    {
        public FillBarVerticalClipWidget(UIContext context) : base(context)
        {
        }

        public Widget ClipWidget { get => GetValue<Widget>(); set => SetValue(value); }

        public Widget FillWidget { get => GetValue<Widget>(); set => SetValue(value); }

        public float InitialAmountAsFloat { get => GetValue<float>(); set => SetValue(value); }

        public bool IsDirectionUpward { get => GetValue<bool>(); set => SetValue(value); }

        public float MaxAmountAsFloat { get => GetValue<float>(); set => SetValue(value); }
    }

    /// <summary>
    /// Nothing here resizes FillWidget. The library's fill bar sizes it by InitialAmountAsFloat
    /// against MaxAmountAsFloat.
    /// </summary>
    public class FillBarWidget : Widget
    {
        public FillBarWidget(UIContext context) : base(context)
        {
        }

        public Widget FillWidget { get => GetValue<Widget>(); set => SetValue(value); }

        public float InitialAmountAsFloat { get => GetValue<float>(); set => SetValue(value); }

        public float MaxAmountAsFloat { get => GetValue<float>(); set => SetValue(value); }
    }

    public class ScrollingRichTextWidget : RichTextWidget
    {
        public ScrollingRichTextWidget(UIContext context) : base(context)
        {
        }

        public bool IsAutoScrolling { get => GetValue<bool>(); set => SetValue(value); }

        public Widget ScrollOnHoverWidget { get => GetValue<Widget>(); set => SetValue(value); }
    }

    public class ScrollingTextWidget : TextWidget
    {
        public ScrollingTextWidget(UIContext context) : base(context)
        {
        }

        public TextHorizontalAlignment DefaultTextHorizontalAlignment { get => GetValue<TextHorizontalAlignment>(); set => SetValue(value); }
    }

    public class TabControl : Widget
    {
        public TabControl(UIContext context) : base(context)
        {
        }

        public int SelectedIndex { get => GetValue<int>(); set => SetValue(value); }
    }

    public class TabToggleWidget : BrushWidget
    {
        public TabToggleWidget(UIContext context) : base(context)
        {
        }

        public Widget TabControlWidget { get => GetValue<Widget>(); set => SetValue(value); }

        public string TabName { get => GetValue<string>(); set => SetValue(value); }
    }

    /// <summary>
    /// Here these values are only stored. The library's widget also shows itself when IndexToWatch
    /// equals IndexToBeVisible (Equal) or exceeds it (BiggerThan), and hides otherwise.
    /// </summary>
    public class ValueBasedVisibilityWidget : Widget
    {
        public enum WatchTypes
        {
            Equal,
            BiggerThan
        }

        public ValueBasedVisibilityWidget(UIContext context) : base(context)
        {
        }

        public int IndexToBeVisible { get => GetValue<int>(); set => SetValue(value); }

        public float IndexToBeVisibleFloat { get => GetValue<float>(); set => SetValue(value); }

        public int IndexToWatch { get => GetValue<int>(); set => SetValue(value); }

        public float IndexToWatchFloat { get => GetValue<float>(); set => SetValue(value); }

        public WatchTypes WatchType { get => GetValue<WatchTypes>(); set => SetValue(value); }
    }
}
