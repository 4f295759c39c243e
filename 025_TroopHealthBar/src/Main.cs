/*
 * Registers the mod with the game: on first reaching the initial module screen it loads the config
 * singleton and posts a loaded message, and for each mission it attaches a view that shows troop
 * health.
 */
using TaleWorlds.Core;
using TaleWorlds.MountAndBlade;
using TaleWorlds.MountAndBlade.View.Missions;

namespace TroopHealthBar
{
    public class Main : MBSubModuleBase
    {
        /// <summary>
        /// Limits the setup below to a single run per instance.
        /// </summary>
        private bool _isLoaded = false;
        
        protected override void OnBeforeInitialModuleScreenSetAsRoot()
        {
            base.OnBeforeInitialModuleScreenSetAsRoot();
            
            if (!_isLoaded)
            {
                var configInstance = ConfigReader.Instance;

                InformationManager.DisplayMessage(new InformationMessage("TroopHealthBar Loaded"));
                _isLoaded = true;
            }
        }

        public override void OnMissionBehaviourInitialize(Mission mission)
        {
            base.OnMissionBehaviourInitialize(mission);
            mission.AddMissionBehaviour(ViewCreatorManager.CreateMissionView<UnitStatusMissionView>(false, mission));
        }
    }
}
