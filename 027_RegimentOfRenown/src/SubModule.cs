using HarmonyLib;
using System;
using System.Collections.Generic;
using TaleWorlds.CampaignSystem;
using TaleWorlds.Core;
using TaleWorlds.Library;
using TaleWorlds.MountAndBlade;

namespace RegimentOfRenown
{
    public class SubModule : MBSubModuleBase
    {
        /// <summary>
        /// Actions queued from anywhere and run on the next application tick.
        /// </summary>
        private static readonly List<Action> ActionsToExecuteNextTick = new List<Action>();
        protected override void OnBeforeInitialModuleScreenSetAsRoot()
        {
            base.OnBeforeInitialModuleScreenSetAsRoot();
        }

        protected override void OnGameStart(Game game, IGameStarter gameStarterObject)
        {
            // The behaviour is added only in campaign games; other game types get nothing.
            if (!(game.GameType is Campaign))
            {
                return;
            }
            (gameStarterObject as CampaignGameStarter).AddBehavior(new RegimentOfRenownBehavior());
            return;
        }

        public static void ExecuteActionOnNextTick(Action action)
        {
            // Null actions are dropped so the tick loop never invokes null.
            if (action == null)
                return;
            ActionsToExecuteNextTick.Add(action);
        }

        protected override void OnApplicationTick(float dt)
        {
            base.OnApplicationTick(dt);
            // A copy is run so an action that queues another does not change the list during
            // enumeration; the newly queued one runs on the next tick.
            var actions = new List<Action>(ActionsToExecuteNextTick);
            // Cleared before running so each action runs once.
            ActionsToExecuteNextTick.Clear();
            foreach (var action in actions)
                action();
        }

        // This runs after sub module is loaded.
        protected override void OnSubModuleLoad()
        {
            base.OnSubModuleLoad();

            // The Harmony id groups every patch in this assembly; PatchAll applies all
            // HarmonyPatch classes found here.
            var harmony = new Harmony("RegimentOfRenown");
            harmony.PatchAll();
        }
    }
}
