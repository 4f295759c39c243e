// Stand-in for the attribute naming which peer kind sends a message and which receives it.
using System;

namespace TaleWorlds.Diamond
{
    [AttributeUsage(AttributeTargets.Class)]
    public class MessageDescriptionAttribute : Attribute
    {
        public MessageDescriptionAttribute(string from, string to)
        {
        }
    }
}
