// Stand-in for the engine's entity flags.
using System;

namespace TaleWorlds.Engine
{
    [Flags]
    public enum EntityFlags : uint
    {
        IgnoreLODParamSettingForAll = 0x1
    }
}
