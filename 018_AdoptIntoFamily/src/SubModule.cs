using System;
using System.Collections.Generic;
using TaleWorlds.CampaignSystem;
using TaleWorlds.CampaignSystem.Actions;
using TaleWorlds.Core;
using TaleWorlds.MountAndBlade;

namespace AdoptIntoFamily
{
    public class SubModule : MBSubModuleBase
    {
        /// <summary>
        /// Shared across all instances and filled from game callbacks; drained once per application
        /// tick.
        /// </summary>
        private static readonly List<Action> ActionsToExecuteNextTick = new List<Action>();

        protected override void OnBeforeInitialModuleScreenSetAsRoot()
        {
            base.OnBeforeInitialModuleScreenSetAsRoot();
        }

        protected override void OnGameStart(Game game, IGameStarter gameStarterObject)
        {
            if (game.GameType is Campaign)
            {
                ((CampaignGameStarter)gameStarterObject).AddBehavior(new AdoptIntoFamilyBehavior());
            }
        }

        /// <summary>
        /// Null actions are ignored so the tick loop never has to check for them.
        /// </summary>
        public static void ExecuteActionOnNextTick(Action action)
        {
            if (action == null)
            {
                return;
            }

            ActionsToExecuteNextTick.Add(action);
        }

        protected override void OnApplicationTick(float dt)
        {
            base.OnApplicationTick(dt);
            // A copy is run so an action that queues another does not change the list during
            // enumeration; the newly queued one runs on the next tick.
            List<Action> actions = new List<Action>(ActionsToExecuteNextTick);
            // Cleared before running so each queued action runs exactly once.
            ActionsToExecuteNextTick.Clear();
            foreach (Action action in actions)
            {
                action();
            }
        }

        protected override void OnSubModuleLoad()
        {
            base.OnSubModuleLoad();
        }
    }
}
