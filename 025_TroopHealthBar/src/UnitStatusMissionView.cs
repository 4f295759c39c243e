/*
 * Connects mission events to a UnitStatusVM that is bound to a Gauntlet layer. Initialize reads
 * the config, builds the view model from the combat camera and loads the UnitStatus movie, and
 * finalize removes both again. Agent creation, removal, hits and focus changes are passed on only
 * while _initialized is set, and each tick advances the view model. Pressing the toggle key while
 * the escape menu is open rebuilds everything, so edits to the config take effect.
 */
using System.Linq;
using TaleWorlds.Core;
using TaleWorlds.Engine.GauntletUI;
using TaleWorlds.Engine.Screens;
using TaleWorlds.Library;
using TaleWorlds.MountAndBlade;
using TaleWorlds.MountAndBlade.GauntletUI;
using TaleWorlds.MountAndBlade.View.Missions;

namespace TroopHealthBar
{
    public class UnitStatusMissionView : MissionView
    {
        /// <summary>
        /// Set only between initialize and finalize, and each event handler checks it, so no event
        /// reaches a null _dataSource.
        /// </summary>
        private bool _initialized = false;
        private UnitStatusVM _dataSource;
        private GauntletLayer _gauntletLayer;

        /// <summary>
        /// Called to do per-frame logic of the UI.
        /// </summary>
        public override void OnMissionScreenTick(float dt)
        {
            base.OnMissionScreenTick(dt);
            
            #region hotkey
                // Skips the whole frame, including the view model tick, when there is no team yet
                // or no layer has focus, because input is read from the focused layer.
                if (Mission.Current.Teams?.FirstOrDefault() is null
                    || ScreenManager.FocusedLayer is null)
                    return;
                // A reload needs both the configured key to be released and the escape menu to be
                // active, so the key does nothing during normal play.
                if (ScreenManager.FocusedLayer.Input.IsKeyReleased(ConfigReader.Instance.Config.ToggleKey)
                    && Mission.Current.GetMissionBehaviour<GauntletMissionSingleplayerEscapeMenu>()?.IsActive == true)
                {
                    InformationManager.DisplayMessage(new InformationMessage("Reloading Config"));
                    // Finalize runs before initialize, so the old layer is removed before a new
                    // one is added, and initialize reads the config again. The new view model
                    // starts without the agents already in the mission, so the loop below adds
                    // them again.
                    OnMissionScreenFinalize();
                    OnMissionScreenInitialize();
                    foreach (var agent in Mission.Current.Agents)
                        AddAgent(agent);
                    InformationManager.DisplayMessage(new InformationMessage("Success!"));
                }
            #endregion
            
            _dataSource.Tick(dt);
        }
        
        
        public override void OnMissionScreenInitialize()
        {
            ConfigReader.Instance.ReadConfig();
            
            base.OnMissionScreenInitialize();
            
            _dataSource = new UnitStatusVM(MissionScreen.CombatCamera);
            _gauntletLayer = new GauntletLayer(ViewOrderPriorty, "GauntletLayer");
            _gauntletLayer.LoadMovie("UnitStatus", _dataSource);
            MissionScreen.AddLayer(_gauntletLayer);
            _initialized = true;
        }

        public override void OnMissionScreenFinalize()
        {
            MissionScreen.RemoveLayer(_gauntletLayer);
            _dataSource.OnFinalize();
            _dataSource = null;
            _gauntletLayer = null;
            
            base.OnMissionScreenFinalize();
            // Cleared last, so any handler that fires after this point is ignored until the next
            // initialize.
            _initialized = false;
        }
        
        public override void OnFocusGained(Agent agent, IFocusable focusableObject, bool isInteractable)
        {
            base.OnFocusGained(agent, focusableObject, isInteractable);
            if (_initialized && focusableObject is Agent)
                _dataSource.OnFocusGained(focusableObject as Agent);
        }

        public override void OnFocusLost(Agent agent, IFocusable focusableObject)
        {
            base.OnFocusLost(agent, focusableObject);
            if (_initialized && focusableObject is Agent)
                _dataSource.OnFocusLost(focusableObject as Agent);
        }
        
        public override void OnAgentCreated(Agent agent)
        {
            base.OnAgentCreated(agent);
            if (_initialized)
                AddAgent(agent);
        }
        
        private void AddAgent(Agent agent)
        {
            _dataSource.OnAgentCreated(agent);
        }
        
        
        public override void OnAgentRemoved(Agent affectedAgent, Agent affectorAgent, AgentState agentState, KillingBlow blow)
        {
            base.OnAgentRemoved(affectedAgent, affectorAgent, agentState, blow);
            if (_initialized)
            {
                // Tells the view model whether the player's own agent caused the removal, and a
                // null affector counts as not the player.
                var isMainAgent = affectorAgent is not null && affectorAgent.IsMainAgent;
                _dataSource.OnAgentRemoved(affectedAgent, isMainAgent);
            }
        }
        
        public override void OnAgentHit(Agent affectedAgent, Agent affectorAgent, int damage, int weaponKind, int currentWeaponUsageIndex)
        {
            base.OnAgentHit(affectedAgent, affectorAgent, damage, weaponKind, currentWeaponUsageIndex);
            // Hits on mounts are ignored, so only riders and troops on foot update.
            if (_initialized && !affectedAgent.IsMount)
            {
                var isMainAgent = affectorAgent is not null && affectorAgent.IsMainAgent;
                _dataSource.OnAgentHit(affectedAgent, isMainAgent);
            }
        }
        
    }
}
