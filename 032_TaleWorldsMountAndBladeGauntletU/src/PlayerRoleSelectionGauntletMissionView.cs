/*
 * Shows a full-screen selection screen in which the player picks which formation to lead, and
 * passes each pick back to the mission's AssignPlayerRoleInTeamMissionController. When the mission
 * screen starts, the layer and its view model are built and added. In AfterStart the view
 * subscribes to the controller's events. The controller's turn event then turns the screen on and
 * locks input. Each change of choice is reported to the controller, and the final choice ends the
 * screen and removes its layer.
 */
using System.Collections.Generic;
using TaleWorlds.Core;
using TaleWorlds.Engine;
using TaleWorlds.Engine.GauntletUI;
using TaleWorlds.Engine.Screens;
using TaleWorlds.Library;
using TaleWorlds.MountAndBlade.View.Missions;
using TaleWorlds.MountAndBlade.ViewModelCollection.PlayerRoleSelection;
using Agent = TaleWorlds.MountAndBlade.Agent;

namespace TaleWorlds.MountAndBlade.GauntletUI.Mission.Singleplayer {
    [OverrideView(typeof(PlayerRoleSelectionMissionView))]
    public class PlayerRoleSelectionGauntletMissionView : MissionView {
        /// <summary>
        /// Stays null when the mission has no such behaviour, and then no choice is forwarded.
        /// </summary>
        private AssignPlayerRoleInTeamMissionController _playerRoleMissionController;

        private GauntletLayer _gauntletLayer;

        private PlayerRoleSelectionVM _dataSource;

        private bool _wasActiveStateDisabledByUser;

        public override void OnMissionScreenInitialize() {
            base.OnMissionScreenInitialize();
            _dataSource = new PlayerRoleSelectionVM(base.Mission, OnSelectionOver, OnPlayersSelectionChange);
            _gauntletLayer = new GauntletLayer(100000, "GauntletLayer");
            _gauntletLayer.LoadMovie("PlayerRoleSelection", _dataSource);
            base.MissionScreen.AddLayer(_gauntletLayer);
        }

        public override void OnMissionScreenTick(float dt) {
            base.OnMissionScreenTick(dt);
            // The view model is set to null when selection ends, so refreshing stops from then on.
            if (_dataSource != null) { _dataSource.Refresh(); }
        }


        private void OnPlayersSelectionChange(int chosenIndex) {
            if (_playerRoleMissionController != null) {
                // Passes false for an intermediate pick; OnSelectionOver passes true for the last
                // one.
                _playerRoleMissionController.OnPlayerChoiceMade(chosenIndex, false);
            }
        }

        private void OnSelectionOver(int lastChosenIndex) {
            if (_playerRoleMissionController != null) {
                _playerRoleMissionController.OnPlayerChoiceMade(lastChosenIndex, true);
            }

            // Undoes the input lock and disabled state set in OnPlayerTurnToChooseFormationToLead,
            // then drops the view model and removes the layer.
            GameStateManager.Current.ActiveStateDisabledByUser = false;
            _gauntletLayer.InputRestrictions.ResetInputRestrictions();
            _dataSource.IsEnabled = false;
            _dataSource = null;
            MissionScreen.RemoveLayer(_gauntletLayer);
        }

        public override void AfterStart() {
            _playerRoleMissionController = Mission.GetMissionBehaviour<AssignPlayerRoleInTeamMissionController>();
            // Events are subscribed only when the player is in the army, so otherwise the screen
            // is never turned on.
            if (_playerRoleMissionController?.IsPlayerInArmy == true) {
                _playerRoleMissionController.OnPlayerTurnToChooseFormationToLead += OnPlayerTurnToChooseFormationToLead;
                _playerRoleMissionController.OnAllFormationsAssignedSergeants += OnAllFormationsAssignedSergeants;
            }
        }

        /// <summary>
        /// Escape counts as handled only while the selection screen is active.
        /// </summary>
        public override bool OnEscape() { return _dataSource?.IsEnabled == true; }

        private void OnAllFormationsAssignedSergeants(
            Dictionary<int, Agent> looselyMatchedFormationIndicesAndSergeants) {
            _dataSource.SetAIFormationOwners(looselyMatchedFormationIndicesAndSergeants);
        }

        private void OnPlayerTurnToChooseFormationToLead(Dictionary<int, Agent> lockedFormationIndicesAndSergeants,
            List<int> remainingFormationIndices) {
            _wasActiveStateDisabledByUser = GameStateManager.Current.ActiveStateDisabledByUser;
            // Input is captured and the game state disabled before the view model is turned on and
            // filled with the locked and remaining formations.
            _gauntletLayer.InputRestrictions.SetInputRestrictions(true, InputUsageMask.All);
            GameStateManager.Current.ActiveStateDisabledByUser = true;
            _dataSource.IsEnabled = true;
            _dataSource.SetIsPlayerGeneral(_playerRoleMissionController.IsPlayerGeneral);
            _dataSource.SetAvailableFormations(lockedFormationIndicesAndSergeants, remainingFormationIndices);
            LoadingWindow.DisableGlobalLoadingWindow();
        }
    }
}
