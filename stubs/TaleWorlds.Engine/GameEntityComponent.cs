// Stand-in for the engine's base of what an entity carries (meta meshes, lights).
namespace TaleWorlds.Engine
{
    public abstract class GameEntityComponent
    {
    }
}
