/*
 * Serves as the mod's entry point. On load, PatchAll applies every [HarmonyPatch] class in this
 * assembly under one Harmony id.
 */
using HarmonyLib;
using MCM.Abstractions.Settings.Base.Global;
using TaleWorlds.Core;
using TaleWorlds.MountAndBlade;

namespace CustomizableLevelingRate
{
    public class SubModule : MBSubModuleBase
    {
        protected override void OnBeforeInitialModuleScreenSetAsRoot()
        {
            base.OnBeforeInitialModuleScreenSetAsRoot();
        }

        protected override void OnSubModuleLoad()
        {
            base.OnSubModuleLoad();
            var harmony = new Harmony("CustomizableLevelingRate");
            harmony.PatchAll();
        }
    }
}
