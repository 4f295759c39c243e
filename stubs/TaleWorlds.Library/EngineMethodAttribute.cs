// Stand-in for the engine library's binding attributes: an interface the engine implements, and the
// native function each of its methods binds to.
using System;

namespace TaleWorlds.Library
{
    [AttributeUsage(AttributeTargets.Interface)]
    public sealed class ScriptingInterfaceBaseAttribute : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Method)]
    public sealed class EngineMethodAttribute : Attribute
    {
        public EngineMethodAttribute(string engineMethodName, bool isDeprecated)
        {
        }
    }
}
