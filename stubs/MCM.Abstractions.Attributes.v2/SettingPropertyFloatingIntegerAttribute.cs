// Stand-in for the mod settings library's decimal setting: its range and display format.
using MCM.Abstractions.Attributes;

namespace MCM.Abstractions.Attributes.v2
{
    public sealed class SettingPropertyFloatingIntegerAttribute : BaseSettingPropertyAttribute
    {
        public float MinValue { get; private set; }

        public float MaxValue { get; private set; }

        public string ValueFormat { get; private set; }

        public SettingPropertyFloatingIntegerAttribute(string displayName, float minValue, float maxValue, string valueFormat = "0.00") : base(displayName)
        {
            MinValue = minValue;
            MaxValue = maxValue;
            ValueFormat = valueFormat;
        }
    }
}
