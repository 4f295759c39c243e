// Stand-in for the mod settings library's group of settings: its name, place, and whether the
// setting marked is the group's on/off toggle.
using System;

namespace MCM.Abstractions.Attributes
{
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class SettingPropertyGroupAttribute : Attribute
    {
        public bool IsMainToggle { get; set; }

        public int GroupOrder { get; set; }

        public SettingPropertyGroupAttribute(string groupName)
        {
        }
    }
}
