// Stand-in for the creator of mission views: a view of the asked type, built with the given
// arguments, or of the type that overrides it ([OverrideView]) in the game or a loaded module.
using System;
using System.Linq;
using System.Reflection;

namespace TaleWorlds.MountAndBlade.View.Missions
{
    public static class ViewCreatorManager
    {
        public static MissionView CreateMissionView<T>(bool isNetwork, Mission mission, params object[] parameters) where T : MissionView
        {
            Type viewType = (Module.CurrentModule?.SubModules.Select(subModule => subModule.GetType().Assembly) ?? Enumerable.Empty<Assembly>())
                .Prepend(typeof(ViewCreatorManager).Assembly).Distinct().SelectMany(assembly => assembly.GetTypes())
                .LastOrDefault(type => type.GetCustomAttribute<OverrideViewAttribute>()?.BaseType == typeof(T)) ?? typeof(T);
            return (MissionView)Activator.CreateInstance(viewType, parameters);
        }
    }
}
