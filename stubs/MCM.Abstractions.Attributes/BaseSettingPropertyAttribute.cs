// Stand-in for the base of the mod settings library's property attributes: how a setting shows in
// the settings menu (the stand-in has no menu: what a mod sets is not read).
using System;

namespace MCM.Abstractions.Attributes
{
    [AttributeUsage(AttributeTargets.Property)]
    public abstract class BaseSettingPropertyAttribute : Attribute
    {
        public string HintText { get; set; } = "";

        public int Order { get; set; }

        public bool RequireRestart { get; set; }
    }
}
