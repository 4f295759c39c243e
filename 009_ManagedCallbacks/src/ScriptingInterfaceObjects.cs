/*
 * Maps each full interface name string to a new instance of its matching ScriptingInterfaceOf
 * class, with values typed as object.
 */
using System.Collections.Generic;

namespace ManagedCallbacks
{
  internal static partial class ScriptingInterfaceObjects
  {
    /// <summary>
    /// Every call builds a fresh dictionary and new instances, so separate callers never share
    /// these objects, and they must cast values back.
    /// </summary>
    public static Dictionary<string, object> GetObjects()
    {
      // The collection initializer calls Add, which throws on a repeated key, so each new name
      // must stay unique.
      return new Dictionary<string, object>()
      {
        {
          "TaleWorlds.MountAndBlade.IMBAgent",
          (object) new ScriptingInterfaceOfIMBAgent()
        },
        {
          "TaleWorlds.MountAndBlade.IMBMission",
          (object) new ScriptingInterfaceOfIMBMission()
        },
        {
          "TaleWorlds.MountAndBlade.IMBMultiplayerData",
          (object) new ScriptingInterfaceOfIMBMultiplayerData()
        },
        {
          "TaleWorlds.MountAndBlade.IMBSoundManager",
          (object) new ScriptingInterfaceOfIMBSoundManager()
        }
      };
    }
  }
}
