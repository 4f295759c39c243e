// Stand-in for the mark on a mission view that takes the place of another view type wherever that
// one is created (ViewCreatorManager).
using System;

namespace TaleWorlds.MountAndBlade.View.Missions
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class OverrideViewAttribute : Attribute
    {
        public Type BaseType { get; private set; }

        public OverrideViewAttribute(Type baseType)
        {
            BaseType = baseType;
        }
    }
}
