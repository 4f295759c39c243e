// Stand-in for a widget's brush: its colours, alpha, font size, text alignment and flips.
using TaleWorlds.Library;
using TaleWorlds.TwoDimension;

namespace TaleWorlds.GauntletUI
{
    public class Brush : PropertyOwnerObject
    {
        public string Name { get; set; }

        public Color Color { get => GetValue(new Color(1f, 1f, 1f)); set => SetValue(value, new Color(1f, 1f, 1f)); }

        public Color FontColor { get => GetValue(new Color(1f, 1f, 1f)); set => SetValue(value, new Color(1f, 1f, 1f)); }

        public Color GlobalColor { get => GetValue(new Color(1f, 1f, 1f)); set => SetValue(value, new Color(1f, 1f, 1f)); }

        public float AlphaFactor { get => GetValue(1f); set => SetValue(value, 1f); }

        public float GlobalAlphaFactor { get => GetValue(1f); set => SetValue(value, 1f); }

        public int FontSize { get => GetValue<int>(); set => SetValue(value); }

        public TextHorizontalAlignment TextHorizontalAlignment { get => GetValue<TextHorizontalAlignment>(); set => SetValue(value); }

        public TextVerticalAlignment TextVerticalAlignment { get => GetValue<TextVerticalAlignment>(); set => SetValue(value); }

        public bool HorizontalFlip { get => GetValue<bool>(); set => SetValue(value); }

        public bool VerticalFlip { get => GetValue<bool>(); set => SetValue(value); }

        /// <summary>
        /// A copy with the same values, for a widget that changes its brush on its own.
        /// </summary>
        public Brush Clone()
        {
            // Copies only the values this class holds. The library's brush also has layers and
            // styles, which its copy carries over.
            return new Brush
            {
                Name = Name, Color = Color, FontColor = FontColor, GlobalColor = GlobalColor, AlphaFactor = AlphaFactor,
                GlobalAlphaFactor = GlobalAlphaFactor, FontSize = FontSize, TextHorizontalAlignment = TextHorizontalAlignment,
                TextVerticalAlignment = TextVerticalAlignment, HorizontalFlip = HorizontalFlip, VerticalFlip = VerticalFlip
            };
        }
    }
}
