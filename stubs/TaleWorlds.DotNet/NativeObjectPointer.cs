// Stand-in for the engine's pointer to a reference-counted native object, as native calls return it.
using System;
using System.Runtime.InteropServices;

namespace TaleWorlds.DotNet
{
    [StructLayout(LayoutKind.Sequential)]
    public struct NativeObjectPointer
    {
        public UIntPtr Pointer;
    }
}
