// Stand-in for the mod settings library's integer setting, with its range and display format.
namespace MCM.Abstractions.Attributes.v2
{
    public sealed class SettingPropertyIntegerAttribute : BaseSettingPropertyAttribute
    {
        public SettingPropertyIntegerAttribute(string displayName, int minValue, int maxValue, string valueFormat = "0")
        {
        }
    }
}
