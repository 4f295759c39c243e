// Stand-in for the mark that tells the UI editor whether to show a widget property.
using System;

namespace TaleWorlds.GauntletUI
{
    [AttributeUsage(AttributeTargets.Property)]
    public class EditorAttribute : Attribute
    {
        public EditorAttribute(bool isRelevant)
        {
        }
    }
}
