// Stand-in for the mod settings library's on/off setting.
namespace MCM.Abstractions.Attributes.v2
{
    public sealed class SettingPropertyBoolAttribute : BaseSettingPropertyAttribute
    {
        public SettingPropertyBoolAttribute(string displayName)
        {
        }
    }
}
