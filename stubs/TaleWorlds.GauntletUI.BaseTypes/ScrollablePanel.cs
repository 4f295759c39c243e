// Stand-in for a scrolling panel and its scrollbar.
namespace TaleWorlds.GauntletUI.BaseTypes
{
    public class ScrollablePanel : Widget
    {
        public ScrollablePanel(UIContext context) : base(context)
        {
        }

        public Widget InnerPanel { get => GetValue<Widget>(); set => SetValue(value); }

        public Widget ClipRect { get => GetValue<Widget>(); set => SetValue(value); }

        public ScrollbarWidget VerticalScrollbar { get => GetValue<ScrollbarWidget>(); set => SetValue(value); }

        /// <summary>
        /// These scrollbar settings are only stored in this stub; no scrolling or hiding of the
        /// scrollbar takes place, unlike in the framework's panel.
        /// </summary>
        public bool AutoHideScrollBars { get => GetValue<bool>(); set => SetValue(value); }

        public bool AutoAdjustScrollbarHandleSize { get => GetValue<bool>(); set => SetValue(value); }

        public bool UpdateScrollbarVisibility { get => GetValue<bool>(); set => SetValue(value); }
    }

    public class ScrollbarWidget : ImageWidget
    {
        public ScrollbarWidget(UIContext context) : base(context)
        {
        }

        public AlignmentAxis AlignmentAxis { get => GetValue<AlignmentAxis>(); set => SetValue(value); }

        public Widget Handle { get => GetValue<Widget>(); set => SetValue(value); }

        public bool DoNotUpdateHandleSize { get => GetValue<bool>(); set => SetValue(value); }

        public float MinValue { get => GetValue<float>(); set => SetValue(value); }

        public float MaxValue { get => GetValue<float>(); set => SetValue(value); }

        public int ValueInt { get => GetValue<int>(); set => SetValue(value); }
    }
}
