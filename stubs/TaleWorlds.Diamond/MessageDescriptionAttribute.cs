// Stand-in for the attribute naming which peer kind sends a message and which receives it.
using System;

namespace TaleWorlds.Diamond
{
    [AttributeUsage(AttributeTargets.Class)]
    public class MessageDescriptionAttribute : Attribute
    {
        public string From { get; private set; }

        public string To { get; private set; }

        public MessageDescriptionAttribute(string from, string to)
        {
            From = from;
            To = to;
        }
    }
}
