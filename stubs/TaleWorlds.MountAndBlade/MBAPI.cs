// Stand-in for the engine's holder of its native interfaces: each field is filled, by its interface's
// full name, from the scripting interface objects when the engine starts.
using System.Collections.Generic;
using System.Reflection;

namespace TaleWorlds.MountAndBlade
{
    internal static class MBAPI
    {
        internal static IMBAgent IMBAgent;

        internal static IMBMission IMBMission;

        internal static IMBMultiplayerData IMBMultiplayerData;

        internal static IMBSoundManager IMBSoundManager;

        internal static void SetObjects(Dictionary<string, object> objects)
        {
            foreach (FieldInfo field in typeof(MBAPI).GetFields(BindingFlags.Static | BindingFlags.NonPublic))
            {
                field.SetValue(null, objects[field.FieldType.FullName]);
            }
        }
    }
}
