// Stand-in for the engine's prefab instance attached to an agent, known by its native pointer.
using System;

namespace TaleWorlds.Engine
{
    public sealed class CompositeComponent
    {
        internal CompositeComponent(UIntPtr pointer)
        {
            Pointer = pointer;
        }

        internal UIntPtr Pointer { get; }
    }
}
