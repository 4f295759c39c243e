// Stand-in for the kinds of siege engine, known by id.
namespace TaleWorlds.Core
{
    public sealed class SiegeEngineType
    {
        public SiegeEngineType(string stringId)
        {
            StringId = stringId;
        }

        public string StringId { get; }
    }

    public static class DefaultSiegeEngineTypes
    {
        public static SiegeEngineType Trebuchet { get; } = new SiegeEngineType("trebuchet");
    }
}
