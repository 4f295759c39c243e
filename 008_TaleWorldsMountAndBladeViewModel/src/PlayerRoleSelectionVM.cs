/*
 * Drives the screen where the player picks which formation of their team to lead.
 * SetIsPlayerGeneral should be called before SetAvailableFormations, because whether the player is
 * general decides whether rows can be enabled and whether the no-formation row is added.
 * SetAvailableFormations rebuilds the rows from the mission's player team and the commander panel
 * from its general agent, and SetAIFormationOwners later updates leaders on rows still open. Row
 * clicks come back through OnFormationSelection, which reports a formation Index or -1 and records
 * the selection that ExecuteDone later reports.
 */
using System;
using System.Collections.Generic;
using TaleWorlds.Core;
using TaleWorlds.Library;

namespace TaleWorlds.MountAndBlade.ViewModelCollection.PlayerRoleSelection
{
    public class PlayerRoleSelectionVM : ViewModel
    {
        private readonly Mission _mission;
        /// <summary>
        /// Receives the chosen formation's Index when Done is pressed, or -1 when nothing was
        /// clicked or the no-formation row was chosen.
        /// </summary>
        private readonly Action<int> _onDone;
        /// <summary>
        /// Receives the formation Index on every row click, or -1 for the no-formation row.
        /// </summary>
        private readonly Action<int> _onSelectionChange;

        private List<IBattleCombatant> _partiesList = new List<IBattleCombatant>();
        /// <summary>
        /// Copy of the team's formation list taken in SetAvailableFormations; formation rows in
        /// Formations follow its order.
        /// </summary>
        private List<Formation> _allFormations = new List<Formation>();

        /// <summary>
        /// Null until a row is clicked; read by Refresh and ExecuteDone.
        /// </summary>
        private PlayerRoleSelectionFormationItemVM _lastSelectedItem;

        private bool _isEnabled;
        private bool _isDoneEnabled;
        private string _titleText;
        private string _chooseText;
        private string _doneText;
        private MBBindingList<PlayerRoleSelectionFormationItemVM> _formations;
        private ImageIdentifierVM _commanderVisual;
        private string _commanderName;
        private string _commanderText;
        private bool _isPlayerGeneral;

        public PlayerRoleSelectionVM(Mission mission, Action<int> onDone, Action<int> onSelectionChange)
        {
            Formations = new MBBindingList<PlayerRoleSelectionFormationItemVM>();
            _mission = mission;
            _onDone = onDone;
            _onSelectionChange = onSelectionChange;
            // Fills the static texts; SetAvailableFormations overwrites the commander text when
            // the team has a general.
            RefreshValues();
        }

        public override void RefreshValues()
        {
            base.RefreshValues();
            TitleText = GameTexts.FindText("str_order_of_battle").ToString();
            ChooseText = GameTexts.FindText("str_choose_formation_to_lead").ToString();
            DoneText = GameTexts.FindText("str_done").ToString();
            CommanderText = GameTexts.FindText("str_team_commander").ToString();
        }

        public void Refresh()
        {
            // Example: with no row clicked and the player not general, Done stays disabled. Once
            // any row, including the no-formation row, is clicked, or the player is general, it
            // turns on. OnFormationSelection does not call this, so the owner must call it after a
            // selection.
            IsDoneEnabled = _lastSelectedItem != null || IsPlayerGeneral;
        }

        public void SetIsPlayerGeneral(bool isPlayerGeneral)
        {
            IsPlayerGeneral = isPlayerGeneral;
        }

        public void SetAvailableFormations(Dictionary<int, Agent> lockedFormationIndicesAndSergeants, List<int> remainingFormationIndices)
        {
            // Clearing first makes repeated calls rebuild the list rather than append to it.
            this.Formations.Clear();

            _allFormations = new List<Formation>(this._mission.PlayerTeam.Formations);

            // Both dictionaries are keyed by the formation's Index, which is not its position in
            // PlayerTeam.Formations when an empty formation is left out before it.
            for (int i = 0; i < _allFormations.Count; i++)
            {
                PlayerRoleSelectionFormationItemVM formationItem = new PlayerRoleSelectionFormationItemVM(_allFormations[i], OnFormationSelection);
                // Example: a formation with Index 3 in the locked map gets that sergeant as
                // leader. If 3 is also missing from the remaining list, the row is disabled and
                // its tooltip names the sergeant.
                if (lockedFormationIndicesAndSergeants.ContainsKey(_allFormations[i].Index))
                {
                    formationItem.SetNewLeaderProperties(lockedFormationIndicesAndSergeants[_allFormations[i].Index]);
                }
                // While the player is general, every formation row is disabled, whatever the
                // remaining list holds.
                formationItem.IsEnabled = remainingFormationIndices.Contains(_allFormations[i].Index) && !IsPlayerGeneral;
                // The general agent is passed even when null; each row compares it with the main
                // agent to pick its disabled tooltip.
                formationItem.SetCurrentCommander(_mission.PlayerTeam.GeneralAgent);
                this.Formations.Add(formationItem);
            }

            // Add the no formation option at the end
            if (!IsPlayerGeneral)
            {
                // Always enabled, so the player can choose to lead no formation whenever they are
                // not general.
                PlayerRoleSelectionFormationItemVM noFormationItem = new PlayerRoleSelectionFormationItemVM(OnFormationSelection);
                noFormationItem.IsEnabled = true;
                noFormationItem.SetCurrentCommander(_mission.PlayerTeam.GeneralAgent);
                this.Formations.Add(noFormationItem);
            }

            if (_mission.PlayerTeam.GeneralAgent != null)
            {
                var textObject = GameTexts.FindText("str_team_commander");
                // The gender variable is set on the commander text before it is read, so the label
                // can match the general. Without a general, the text from RefreshValues stays.
                textObject.SetTextVariable("IS_FEMALE", _mission.PlayerTeam.GeneralAgent.IsFemale ? 1 : 0);
                CommanderText = textObject.ToString();
                CommanderName = _mission.PlayerTeam.GeneralAgent.Name;
                // The portrait uses the same headgear-stripping code as the rows.
                CommanderVisual = new ImageIdentifierVM(GetCharacterCode(_mission.PlayerTeam.GeneralAgent.Character));
            }
            else
            {
                CommanderName = "";
                CommanderVisual = new ImageIdentifierVM(ImageIdentifierType.Null);
            }
        }

        /// <summary>
        /// Only rows still selectable are updated. Enabled rows with no entry in the map are
        /// cleared to show no leader, while locked rows keep the sergeant set earlier.
        /// </summary>
        public void SetAIFormationOwners(Dictionary<int, Agent> looselyMatchedFormationIndicesAndSergeants)
        {
            for (int i = 0; i < Formations.Count; i++)
            {
                if (Formations[i].IsEnabled)
                {
                    // The no-formation row has no Formation, so it falls to the else branch and
                    // keeps an empty name.
                    if (Formations[i].Formation != null && looselyMatchedFormationIndicesAndSergeants.ContainsKey(Formations[i].Formation.Index))
                    {
                        Formations[i].SetNewLeaderProperties(looselyMatchedFormationIndicesAndSergeants[Formations[i].Formation.Index]);
                    }
                    else
                    {
                        // A row the player had clicked loses its player-leader display here,
                        // because null differs from the main agent set on selection.
                        Formations[i].SetNewLeaderProperties(null);
                    }
                }
            }
        }

        private void OnFormationSelection(PlayerRoleSelectionFormationItemVM newSelectedFormationItem)
        {
            // The no-formation row is reported as -1, matching what ExecuteDone sends for it.
            if (newSelectedFormationItem.IsDefaultFormation)
            {
                this._onSelectionChange(-1);
            }
            else
            {
                // The formation's own Index is reported, not the row position.
                this._onSelectionChange(newSelectedFormationItem.Formation.Index);
            }
            // Only the latest clicked row is kept, for Refresh and ExecuteDone.
            _lastSelectedItem = newSelectedFormationItem;
        }

        public CharacterCode GetCharacterCode(BasicCharacterObject character, bool useCivilian = false)
        {
            // Same conversion as the row's GetCharacterCode: the first code segment becomes the
            // equipment code with the head slot emptied, so the commander portrait has no
            // headgear.
            string[] fullCode = CharacterCode.CreateFrom(character).Code.Split(new string[] { "@---@" }, System.StringSplitOptions.RemoveEmptyEntries);

            Equipment agentEquipment = character.Equipment.Clone(false);
            agentEquipment[EquipmentIndex.Head] = new EquipmentElement(null);
            fullCode[0] = agentEquipment.CalculateEquipmentCode();

            return CharacterCode.CreateFrom(string.Join("@---@", fullCode));
        }

        private void ExecuteDone()
        {
            // Both null steps fall back to -1. With nothing clicked the result is -1, the
            // no-formation row (null Formation) gives -1, and a formation with Index 2 gives 2.
            this._onDone(this._lastSelectedItem?.Formation?.Index ?? -1);
        }

        /// <summary>
        /// Each bindable property below notifies the view only when its value changes.
        /// </summary>
        [DataSourceProperty]
        public bool IsEnabled
        {
            get => _isEnabled;
            set
            {
                if (value != _isEnabled)
                {
                    _isEnabled = value;
                    OnPropertyChangedWithValue(value, "IsEnabled");
                }
            }
        }
        
        [DataSourceProperty]
        public bool IsPlayerGeneral
        {
            get => _isPlayerGeneral;
            set
            {
                if (value != _isPlayerGeneral)
                {
                    _isPlayerGeneral = value;
                    OnPropertyChangedWithValue(value, "IsPlayerGeneral");
                }
            }
        }

        [DataSourceProperty]
        public bool IsDoneEnabled
        {
            get => _isDoneEnabled;
            set
            {
                if (value != _isDoneEnabled)
                {
                    _isDoneEnabled = value;
                    OnPropertyChangedWithValue(value, "IsDoneEnabled");
                }
            }
        }

        [DataSourceProperty]
        public string CommanderText
        {
            get => _commanderText;
            set
            {
                if (value != _commanderText)
                {
                    _commanderText = value;
                    OnPropertyChangedWithValue(value, "CommanderText");
                }
            }
        }

        [DataSourceProperty]
        public string CommanderName
        {
            get => _commanderName;
            set
            {
                if (value != _commanderName)
                {
                    _commanderName = value;
                    OnPropertyChangedWithValue(value, "CommanderName");
                }
            }
        }
        
        [DataSourceProperty]
        public ImageIdentifierVM CommanderVisual
        {
            get => _commanderVisual;
            set
            {
                if (value != this._commanderVisual)
                {
                    this._commanderVisual = value;
                    OnPropertyChangedWithValue(value, "CommanderVisual");
                }
            }
        }
        
        [DataSourceProperty]
        public string TitleText
        {
            get => _titleText;
            set
            {
                if (value != _titleText)
                {
                    _titleText = value;
                    OnPropertyChangedWithValue(value, "TitleText");
                }
            }
        }

        [DataSourceProperty]
        public string ChooseText
        {
            get => _chooseText;
            set
            {
                if (value != _chooseText)
                {
                    _chooseText = value;
                    OnPropertyChangedWithValue(value, "ChooseText");
                }
            }
        }

        [DataSourceProperty]
        public string DoneText
        {
            get => _doneText;
            set
            {
                if (value != _doneText)
                {
                    _doneText = value;
                    OnPropertyChangedWithValue(value, "DoneText");
                }
            }
        }

        [DataSourceProperty]
        public MBBindingList<PlayerRoleSelectionFormationItemVM> Formations
        {
            get => _formations;
            set
            {
                if (value != _formations)
                {
                    _formations = value;
                    OnPropertyChangedWithValue(value, "Formations");
                }
            }
        }
    }
}
