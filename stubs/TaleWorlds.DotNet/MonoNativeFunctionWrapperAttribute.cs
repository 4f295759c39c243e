// Stand-in for the engine's mark on delegates that wrap native function pointers.
using System;

namespace TaleWorlds.DotNet
{
    [AttributeUsage(AttributeTargets.Delegate)]
    public sealed class MonoNativeFunctionWrapperAttribute : Attribute
    {
    }
}
