// Stand-in for the object system's exception base.
using System;

namespace TaleWorlds.ObjectSystem
{
    public class ObjectSystemException : Exception
    {
        public ObjectSystemException(string message) : base(message)
        {
        }
    }
}
