// Stand-in for the mod settings library's decimal setting, with its range and display format.
namespace MCM.Abstractions.Attributes.v2
{
    public sealed class SettingPropertyFloatingIntegerAttribute : BaseSettingPropertyAttribute
    {
        public SettingPropertyFloatingIntegerAttribute(string displayName, float minValue, float maxValue, string valueFormat = "0.00")
        {
        }
    }
}
