/*
 * Backs one row of the formation-choice list: either a real formation of the player's team or,
 * through the constructor without a formation, a row for leading no formation. The owning list
 * creates each row, pushes in the current leader and commander, and passes a callback that the row
 * calls when clicked. After that call the row shows the main agent as its leader. Tooltip text
 * depends on whether the row is enabled, whether it is the no-formation row and whether the player
 * commands the team.
 */
using System;
using System.Linq;
using TaleWorlds.Core;
using TaleWorlds.Core.ViewModelCollection;
using TaleWorlds.Core.ViewModelCollection.Information;
using TaleWorlds.Library;
using TaleWorlds.Localization;

namespace TaleWorlds.MountAndBlade.ViewModelCollection.PlayerRoleSelection
{
    public class PlayerRoleSelectionFormationItemVM : ViewModel
    {
        /// <summary>
        /// Null only for the no-formation row, which RefreshValues and the tooltip logic tell apart
        /// through this property or IsDefaultFormation.
        /// </summary>
        public Formation Formation { get; }

        /// <summary>
        /// Callback supplied by the owner and invoked with this row on selection; it is called
        /// without a null check, so a callback must be given.
        /// </summary>
        private readonly Action<PlayerRoleSelectionFormationItemVM> _onSelection;
        /// <summary>
        /// Last agent passed to SetNewLeaderProperties; it starts null, so a first call with null
        /// changes nothing.
        /// </summary>
        private Agent _currentLeader;
        /// <summary>
        /// Used only to choose the disabled-row tooltip: when it is the main agent, the row is
        /// explained as locked because the player commands.
        /// </summary>
        private Agent _currentCommander;

        private HintViewModel _formationHint = new HintViewModel();
        private ImageIdentifierVM _leaderVisual;
        private string _leaderName;
        private string _className;
        private bool _isEnabled;
        private bool _isPlayerLeader;
        private bool _isDefaultFormation;
        private int _size;

        public PlayerRoleSelectionFormationItemVM(Formation formation, Action<PlayerRoleSelectionFormationItemVM> onSelection)
        {
            Formation = formation;
            _onSelection = onSelection;

            // The unit count is captured once here and is not updated later by this class.
            Size = formation.CountOfUnits;
            IsDefaultFormation = false;
            // RefreshValues reads Formation, so Formation must be assigned before this call.
            RefreshValues();
            LeaderName = "";
        }

        public PlayerRoleSelectionFormationItemVM(Action<PlayerRoleSelectionFormationItemVM> onSelection)
        {
            this.Formation = null;
            this._onSelection = onSelection;
            IsDefaultFormation = true;
            LeaderName = "";

            // With Formation null, RefreshValues sets the no-formation class text.
            RefreshValues();
        }

        public override void RefreshValues()
        {
            base.RefreshValues();
            if (Formation == null)
            {
                ClassName = GameTexts.FindText("str_no_formation").ToString();
            }
            else
            {
                // The class label inserts the formation's primary class name into a shared text
                // template.
                ClassName = GameTexts.FindText("str_formation_class_string", Formation.PrimaryClass.GetName()).ToString();
            }
        }

        public void SetCurrentCommander(Agent newCommander)
        {
            _currentCommander = newCommander;
        }

        private void ExecuteSelection()
        {
            // The owner's callback runs first and then this row shows the main agent as leader, so
            // the owner handles the click before the row's leader changes.
            _onSelection(this);
            SetNewLeaderProperties(Agent.Main);
        }

        private void ExecuteShowTooltip()
        {
            if (IsEnabled)
            {
                if (IsDefaultFormation)
                {
                    InformationManager.AddHintInformation(GameTexts.FindText("str_lead_no_formation_tooltip").ToString());
                }
                else
                {
                    InformationManager.AddHintInformation(GameTexts.FindText("str_lead_this_formation_tooltip").ToString());
                }
            }
            else
            {
                // For disabled rows the commander check comes first, so when the player is
                // commander the tooltip never shows the leader's name.
                if (_currentCommander == Agent.Main)
                {
                    InformationManager.AddHintInformation(GameTexts.FindText("str_player_commander_locked_formation_tooltip").ToString());
                }
                else
                {
                    // The text variable is set before the tooltip text is looked up, so the
                    // ineligible message can include the name currently shown on this row, which
                    // may be empty.
                    GameTexts.SetVariable("HERO_NAME", LeaderName);
                    InformationManager.AddHintInformation(GameTexts.FindText("str_ineligible_formation_tooltip").ToString());
                }
            }
        }

        private void ExecuteHideTooltip()
        {
            InformationManager.HideInformations();
        }

        public void SetNewLeaderProperties(Agent newLeader)
        {
            // Repeated calls with the same agent do nothing, so the visual is not rebuilt.
            // Example: a fresh row has a null leader, so SetNewLeaderProperties(null) leaves
            // LeaderName empty and LeaderVisual unassigned. A later null after a real leader shows
            // the no-leader text on a formation row and an empty name on the no-formation row.
            if (_currentLeader != newLeader)
            {
                if (newLeader != null)
                {
                    LeaderName = newLeader.Name.ToString();
                    LeaderVisual = new ImageIdentifierVM(GetCharacterCode(newLeader.Character));
                }
                else
                {
                    LeaderName = IsDefaultFormation ? "" : new TextObject("{=*}NO LEADER").ToString();
                    LeaderVisual = new ImageIdentifierVM(ImageIdentifierType.Null);
                }

                // Recomputed each time the leader changes, so passing another agent or null clears
                // the player-leader flag.
                IsPlayerLeader = newLeader == Agent.Main;
                _currentLeader = newLeader;
            }
        }

        public CharacterCode GetCharacterCode(BasicCharacterObject character, bool useCivilian = false)
        {
            // The character code is split on its separator into segments. Its first segment is
            // replaced by the equipment code of a copy of the character's equipment with the head
            // slot emptied, and the segments are rejoined, giving a portrait without headgear.
            // Empty segments are dropped by the split and are not restored by the join.
            string[] fullCode = CharacterCode.CreateFrom(character).Code.Split(new string[] { "@---@" }, StringSplitOptions.RemoveEmptyEntries);

            Equipment agentEquipment = character.Equipment.Clone(false);
            agentEquipment[EquipmentIndex.Head] = new EquipmentElement(null);
            fullCode[0] = agentEquipment.CalculateEquipmentCode();

            return CharacterCode.CreateFrom(String.Join("@---@", fullCode));
        }

        /// <summary>
        /// Like every bindable property below, the setter raises a change notification only when
        /// the new value differs from the stored one.
        /// </summary>
        [DataSourceProperty]
        public string LeaderName
        {
            get => _leaderName;
            set
            {
                if (value != _leaderName)
                {
                    _leaderName = value;
                    OnPropertyChangedWithValue(value, "LeaderName");
                }
            }
        }

        [DataSourceProperty]
        public string ClassName
        {
            get => _className;
            set
            {
                if (value != _className)
                {
                    _className = value;
                    OnPropertyChangedWithValue(value, "ClassName");
                }
            }
        }

        [DataSourceProperty]
        public int Size
        {
            get => _size;
            set
            {
                if (value != _size)
                {
                    _size = value;
                    OnPropertyChangedWithValue(value, "Size");
                }
            }
        }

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
        public bool IsPlayerLeader
        {
            get => _isPlayerLeader;
            set
            {
                if (value != _isPlayerLeader)
                {
                    _isPlayerLeader = value;
                    OnPropertyChangedWithValue(value, "IsPlayerLeader");
                }
            }
        }

        [DataSourceProperty]
        public bool IsDefaultFormation
        {
            get => _isDefaultFormation;
            set
            {
                if (value != _isDefaultFormation)
                {
                    _isDefaultFormation = value;
                    OnPropertyChangedWithValue(value, "IsDefaultFormation");
                }
            }
        }

        [DataSourceProperty]
        public ImageIdentifierVM LeaderVisual
        {
            get => _leaderVisual;
            set
            {
                if (value != this._leaderVisual)
                {
                    this._leaderVisual = value;
                    OnPropertyChangedWithValue(value, "LeaderVisual");
                }
            }
        }
    }
}
