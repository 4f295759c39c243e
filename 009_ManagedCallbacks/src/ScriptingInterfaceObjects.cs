using System.Collections.Generic;

namespace ManagedCallbacks
{
  internal static partial class ScriptingInterfaceObjects
  {
    /// <summary>
    /// Builds a new name-to-implementation table on every call, so each caller gets its own
    /// dictionary and its own fresh implementation objects; nothing is cached or shared between
    /// calls. Keys are full interface names including the namespace, so a lookup by short name such
    /// as "IMBAgent" finds nothing.
    /// </summary>
    public static Dictionary<string, object> GetObjects()
    {
      // A collection initializer calls Add for each entry, so a repeated key would throw
      // ArgumentException at the moment the table is built, not when it is looked up. Each key
      // must therefore appear only once. The values are typed as object, so a caller must cast an
      // entry back to the interface it asked for. Supporting a new engine-facing interface means
      // adding its full name and a new implementation here, or lookups by that name will fail.
      return new Dictionary<string, object>()
      {
        {
          "TaleWorlds.MountAndBlade.IMBTestRun",
          (object) new ScriptingInterfaceOfIMBTestRun()
        },
        {
          "TaleWorlds.MountAndBlade.IMBActionSet",
          (object) new ScriptingInterfaceOfIMBActionSet()
        },
        {
          "TaleWorlds.MountAndBlade.IMBAgentVisuals",
          (object) new ScriptingInterfaceOfIMBAgentVisuals()
        },
        {
          "TaleWorlds.MountAndBlade.IMBAgent",
          (object) new ScriptingInterfaceOfIMBAgent()
        },
        {
          "TaleWorlds.MountAndBlade.IMBAnimation",
          (object) new ScriptingInterfaceOfIMBAnimation()
        },
        {
          "TaleWorlds.MountAndBlade.IMBDelegate",
          (object) new ScriptingInterfaceOfIMBDelegate()
        },
        {
          "TaleWorlds.MountAndBlade.IMBItem",
          (object) new ScriptingInterfaceOfIMBItem()
        },
        {
          "TaleWorlds.MountAndBlade.IMBEditor",
          (object) new ScriptingInterfaceOfIMBEditor()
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
          "TaleWorlds.MountAndBlade.IMBNetwork",
          (object) new ScriptingInterfaceOfIMBNetwork()
        },
        {
          "TaleWorlds.MountAndBlade.IMBPeer",
          (object) new ScriptingInterfaceOfIMBPeer()
        },
        {
          "TaleWorlds.MountAndBlade.IMBSkeletonExtensions",
          (object) new ScriptingInterfaceOfIMBSkeletonExtensions()
        },
        {
          "TaleWorlds.MountAndBlade.IMBGameEntityExtensions",
          (object) new ScriptingInterfaceOfIMBGameEntityExtensions()
        },
        {
          "TaleWorlds.MountAndBlade.IMBScreen",
          (object) new ScriptingInterfaceOfIMBScreen()
        },
        {
          "TaleWorlds.MountAndBlade.IMBSoundEvent",
          (object) new ScriptingInterfaceOfIMBSoundEvent()
        },
        {
          "TaleWorlds.MountAndBlade.IMBVoiceManager",
          (object) new ScriptingInterfaceOfIMBVoiceManager()
        },
        {
          "TaleWorlds.MountAndBlade.IMBTeam",
          (object) new ScriptingInterfaceOfIMBTeam()
        },
        {
          "TaleWorlds.MountAndBlade.IMBWorld",
          (object) new ScriptingInterfaceOfIMBWorld()
        },
        {
          "TaleWorlds.MountAndBlade.IMBMessageManager",
          (object) new ScriptingInterfaceOfIMBMessageManager()
        },
        {
          "TaleWorlds.MountAndBlade.IMBWindowManager",
          (object) new ScriptingInterfaceOfIMBWindowManager()
        },
        {
          "TaleWorlds.MountAndBlade.IMBGame",
          (object) new ScriptingInterfaceOfIMBGame()
        },
        {
          "TaleWorlds.MountAndBlade.IMBFaceGen",
          (object) new ScriptingInterfaceOfIMBFaceGen()
        },
        {
          "TaleWorlds.MountAndBlade.IMBMapScene",
          (object) new ScriptingInterfaceOfIMBMapScene()
        },
        {
          "TaleWorlds.MountAndBlade.IMBDebugExtensions",
          (object) new ScriptingInterfaceOfIMBDebugExtensions()
        },
        {
          "TaleWorlds.MountAndBlade.IMBBannerlordChecker",
          (object) new ScriptingInterfaceOfIMBBannerlordChecker()
        },
        {
          "TaleWorlds.MountAndBlade.IMBBannerlordTableauManager",
          (object) new ScriptingInterfaceOfIMBBannerlordTableauManager()
        },
        {
          "TaleWorlds.MountAndBlade.IMBBannerlordConfig",
          (object) new ScriptingInterfaceOfIMBBannerlordConfig()
        }
      };
    }
  }
}
