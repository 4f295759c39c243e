// Stand-in for the text widgets: plain, rich and editable text drawn with a brush.
namespace TaleWorlds.GauntletUI.BaseTypes
{
    public class TextWidget : BrushWidget
    {
        public TextWidget(UIContext context) : base(context)
        {
        }

        public string Text { get => GetValue<string>(); set => SetValue(value); }

        /// <summary>
        /// A number shown as the text.
        /// </summary>
        public int IntText
        {
            get
            {
                return int.TryParse(Text, out int value) ? value : 0;
            }
            set
            {
                if (Text != value.ToString())
                {
                    Text = value.ToString();
                    OnPropertyChanged(value);
                }
            }
        }

        public bool OverrideDefaultStateSwitchingEnabled { get => GetValue<bool>(); set => SetValue(value); }
    }

    public class RichTextWidget : BrushWidget
    {
        public RichTextWidget(UIContext context) : base(context)
        {
        }

        public string Text { get => GetValue<string>(); set => SetValue(value); }
    }

    public class EditableTextWidget : BrushWidget
    {
        public EditableTextWidget(UIContext context) : base(context)
        {
        }

        public string Text { get => GetValue<string>(); set => SetValue(value); }

        public string RealText { get => GetValue<string>(); set => SetValue(value); }

        public string KeyboardInfoText { get => GetValue<string>(); set => SetValue(value); }

        public int MaxLength { get => GetValue(-1); set => SetValue(value, -1); }

        public bool IsObfuscationEnabled { get => GetValue<bool>(); set => SetValue(value); }
    }
}
