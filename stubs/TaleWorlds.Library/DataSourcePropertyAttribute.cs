// Stand-in for the mark on a view model's properties that screens bind to.
using System;

namespace TaleWorlds.Library
{
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class DataSourcePropertyAttribute : Attribute
    {
    }
}
