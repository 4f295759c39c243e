// Stand-in for the mod settings library's integer setting: its range and display format.
using MCM.Abstractions.Attributes;

namespace MCM.Abstractions.Attributes.v2
{
    public sealed class SettingPropertyIntegerAttribute : BaseSettingPropertyAttribute
    {
        public int MinValue { get; private set; }

        public int MaxValue { get; private set; }

        public string ValueFormat { get; private set; }

        public SettingPropertyIntegerAttribute(string displayName, int minValue, int maxValue, string valueFormat = "0") : base(displayName)
        {
            MinValue = minValue;
            MaxValue = maxValue;
            ValueFormat = valueFormat;
        }
    }
}
