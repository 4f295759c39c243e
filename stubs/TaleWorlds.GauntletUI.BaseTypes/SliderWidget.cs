// Stand-in for a slider: a value between a minimum and a maximum.
namespace TaleWorlds.GauntletUI.BaseTypes
{
    /// <summary>
    /// Only stores values; the real slider positions Handle and Filler by value.
    /// </summary>
    public class SliderWidget : ImageWidget
    {
        public SliderWidget(UIContext context) : base(context)
        {
        }

        public AlignmentAxis AlignmentAxis { get => GetValue<AlignmentAxis>(); set => SetValue(value); }

        public Widget Handle { get => GetValue<Widget>(); set => SetValue(value); }

        public Widget Filler { get => GetValue<Widget>(); set => SetValue(value); }

        public bool DoNotUpdateHandleSize { get => GetValue<bool>(); set => SetValue(value); }

        public bool IsDiscrete { get => GetValue<bool>(); set => SetValue(value); }

        public bool Locked { get => GetValue<bool>(); set => SetValue(value); }

        public bool UpdateValueOnScroll { get => GetValue<bool>(); set => SetValue(value); }

        public float MinValueFloat { get => GetValue<float>(); set => SetValue(value); }

        public float MaxValueFloat { get => GetValue<float>(); set => SetValue(value); }

        public int MinValueInt { get => (int)MinValueFloat; set => MinValueFloat = value; }

        public float ValueFloat { get => GetValue<float>(); set => SetValue(value); }
    }
}
