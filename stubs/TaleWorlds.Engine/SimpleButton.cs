// Stand-in for the engine's editor button field: pressing it reports the field as changed.
namespace TaleWorlds.Engine
{
    public sealed class SimpleButton
    {
    }
}
