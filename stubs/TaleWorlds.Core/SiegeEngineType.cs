// Stand-in for the kinds of siege engine.
namespace TaleWorlds.Core
{
    public sealed class SiegeEngineType
    {
    }

    public static class DefaultSiegeEngineTypes
    {
        public static SiegeEngineType Trebuchet { get; } = new SiegeEngineType();
    }
}
