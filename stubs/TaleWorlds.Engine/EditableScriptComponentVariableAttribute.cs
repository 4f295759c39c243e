// Stand-in for the engine's mark on script fields: whether the editor shows the field.
using System;

namespace TaleWorlds.Engine
{
    [AttributeUsage(AttributeTargets.Field)]
    public sealed class EditableScriptComponentVariableAttribute : Attribute
    {
        public EditableScriptComponentVariableAttribute(bool visible)
        {
        }
    }
}
