// Stand-in for the creator of mission views: a view of the asked type, built with the given
// arguments.
using System;

namespace TaleWorlds.MountAndBlade.View.Missions
{
    public static class ViewCreatorManager
    {
        public static T CreateMissionView<T>(bool isNetwork, Mission mission, params object[] parameters) where T : MissionView
        {
            return (T)Activator.CreateInstance(typeof(T), parameters);
        }
    }
}
