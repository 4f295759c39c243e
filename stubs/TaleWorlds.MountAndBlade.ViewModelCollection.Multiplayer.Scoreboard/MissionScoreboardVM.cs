// Stand-in for the game's MissionScoreboardVM, a view model the generated screens bind: plain properties with change notification and the commands their buttons call.
using TaleWorlds.Core.ViewModelCollection.Generic;
using TaleWorlds.Library;
using TaleWorlds.MountAndBlade.ViewModelCollection.Input;

namespace TaleWorlds.MountAndBlade.ViewModelCollection.Multiplayer.Scoreboard
{
    public class MissionScoreboardVM : ViewModel
    {
        private bool _isActive;
        private bool _isMouseEnabled;
        private bool _isPlayerActionsActive;
        private bool _isSingleSide;
        private string _mapName;
        private string _serverName;
        private string _toggleMuteText;

        public MPEndOfBattleVM EndOfBattle { get; } = new MPEndOfBattleVM();

        public bool IsActive
        {
            get => _isActive;
            set { if (value != _isActive) { _isActive = value; OnPropertyChangedWithValue(value, "IsActive"); } }
        }

        public bool IsMouseEnabled
        {
            get => _isMouseEnabled;
            set { if (value != _isMouseEnabled) { _isMouseEnabled = value; OnPropertyChangedWithValue(value, "IsMouseEnabled"); } }
        }

        public bool IsPlayerActionsActive
        {
            get => _isPlayerActionsActive;
            set { if (value != _isPlayerActionsActive) { _isPlayerActionsActive = value; OnPropertyChangedWithValue(value, "IsPlayerActionsActive"); } }
        }

        public bool IsSingleSide
        {
            get => _isSingleSide;
            set { if (value != _isSingleSide) { _isSingleSide = value; OnPropertyChangedWithValue(value, "IsSingleSide"); } }
        }

        public string MapName
        {
            get => _mapName;
            set { if (value != _mapName) { _mapName = value; OnPropertyChangedWithValue(value, "MapName"); } }
        }

        public MBBindingList<StringPairItemWithActionVM> PlayerActionList { get; } = new MBBindingList<StringPairItemWithActionVM>();

        public string ServerName
        {
            get => _serverName;
            set { if (value != _serverName) { _serverName = value; OnPropertyChangedWithValue(value, "ServerName"); } }
        }

        public InputKeyItemVM ShowMouseKey { get; } = new InputKeyItemVM();

        public MBBindingList<MissionScoreboardSideVM> Sides { get; } = new MBBindingList<MissionScoreboardSideVM>();

        public string ToggleMuteText
        {
            get => _toggleMuteText;
            set { if (value != _toggleMuteText) { _toggleMuteText = value; OnPropertyChangedWithValue(value, "ToggleMuteText"); } }
        }

        /// <summary>
        /// This body is empty in this stub, so the mute button changes nothing. In the game this
        /// command acts on the selected player.
        /// </summary>
        public void ExecuteToggleMute()
        {
        }
    }
}
