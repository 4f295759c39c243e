// Stand-in for the mark of a property a screen binds to.
using System;

namespace TaleWorlds.Library
{
    [AttributeUsage(AttributeTargets.Property)]
    public class DataSourcePropertyAttribute : Attribute
    {
    }
}
