// Stand-in for the game's MultiplayerTeamSelectVM, a view model the generated screens bind: plain properties with change notification and the commands their buttons call.
using System;
using TaleWorlds.Library;

namespace TaleWorlds.MountAndBlade.ViewModelCollection.Multiplayer.TeamSelection
{
    public class MultiplayerTeamSelectVM : ViewModel
    {
        private string _autoassignLbl;
        private string _gamemodeLbl;
        private bool _isCancelDisabled;
        private bool _isRoundCountdownAvailable;
        private string _remainingRoundTime;
        private string _teamSelectTitle;
        private readonly Action _onAutoAssign;

        public MultiplayerTeamSelectVM(Action onAutoAssign = null)
        {
            _onAutoAssign = onAutoAssign;
        }

        public string AutoassignLbl
        {
            get => _autoassignLbl;
            set { if (value != _autoassignLbl) { _autoassignLbl = value; OnPropertyChangedWithValue(value, "AutoassignLbl"); } }
        }

        public string GamemodeLbl
        {
            get => _gamemodeLbl;
            set { if (value != _gamemodeLbl) { _gamemodeLbl = value; OnPropertyChangedWithValue(value, "GamemodeLbl"); } }
        }

        public bool IsCancelDisabled
        {
            get => _isCancelDisabled;
            set { if (value != _isCancelDisabled) { _isCancelDisabled = value; OnPropertyChangedWithValue(value, "IsCancelDisabled"); } }
        }

        public bool IsRoundCountdownAvailable
        {
            get => _isRoundCountdownAvailable;
            set { if (value != _isRoundCountdownAvailable) { _isRoundCountdownAvailable = value; OnPropertyChangedWithValue(value, "IsRoundCountdownAvailable"); } }
        }

        public string RemainingRoundTime
        {
            get => _remainingRoundTime;
            set { if (value != _remainingRoundTime) { _remainingRoundTime = value; OnPropertyChangedWithValue(value, "RemainingRoundTime"); } }
        }

        public TeamSelectTeamInstanceVM Team1 { get; } = new TeamSelectTeamInstanceVM();

        public TeamSelectTeamInstanceVM Team2 { get; } = new TeamSelectTeamInstanceVM();

        public string TeamSelectTitle
        {
            get => _teamSelectTitle;
            set { if (value != _teamSelectTitle) { _teamSelectTitle = value; OnPropertyChangedWithValue(value, "TeamSelectTitle"); } }
        }

        public TeamSelectTeamInstanceVM TeamSpectators { get; } = new TeamSelectTeamInstanceVM();

        public void ExecuteAutoAssign()
        {
            _onAutoAssign?.Invoke();
        }

        /// <summary>
        /// Empty in this stub, so cancel neither closes the screen nor calls any callback here,
        /// unlike the game's command.
        /// </summary>
        public void ExecuteCancel()
        {
        }
    }
}
