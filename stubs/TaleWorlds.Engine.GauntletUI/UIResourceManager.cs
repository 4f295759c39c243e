// Stand-in for the engine's UI resources: set up once at the start, it holds the generated
// prefabs of all loaded assemblies.
using TaleWorlds.GauntletUI.PrefabSystem;

namespace TaleWorlds.Engine.GauntletUI
{
    public static class UIResourceManager
    {
        public static GeneratedPrefabContext GeneratedPrefabContext { get; private set; }

        public static void Initialize()
        {
            GeneratedPrefabContext = new GeneratedPrefabContext();
            GeneratedPrefabContext.CollectPrefabs();
        }
    }
}
