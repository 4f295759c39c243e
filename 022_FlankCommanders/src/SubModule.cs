/*
 * Game module entry point: loading applies every Harmony patch in this assembly, including the
 * party size postfix, while the other overrides only call the base or do nothing.
 */
using HarmonyLib;
using TaleWorlds.MountAndBlade;
using TaleWorlds.Core;

namespace FlankCommanders
{
    public class SubModule : MBSubModuleBase
    {
        protected override void OnBeforeInitialModuleScreenSetAsRoot()
        {
            base.OnBeforeInitialModuleScreenSetAsRoot();
        }

        protected override void OnGameStart(Game game, IGameStarter gameStarterObject)
        {
        }

        protected override void OnSubModuleLoad()
        {
            base.OnSubModuleLoad();
            new Harmony("FlankCommanders").PatchAll();
        }
    }
}
