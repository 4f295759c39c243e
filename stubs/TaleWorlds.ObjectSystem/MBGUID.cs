// Stand-in for the object system's numeric object id.
namespace TaleWorlds.ObjectSystem
{
    public struct MBGUID
    {
        public uint InternalValue { get; private set; }

        public MBGUID(uint id)
        {
            InternalValue = id;
        }
    }
}
