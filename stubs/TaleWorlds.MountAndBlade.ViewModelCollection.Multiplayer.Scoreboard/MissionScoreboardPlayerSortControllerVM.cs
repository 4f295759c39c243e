// Stand-in for the game's MissionScoreboardPlayerSortControllerVM, a view model the generated screens bind: plain properties with change notification and the commands their buttons call.
using TaleWorlds.Library;

namespace TaleWorlds.MountAndBlade.ViewModelCollection.Multiplayer.Scoreboard
{
    public class MissionScoreboardPlayerSortControllerVM : ViewModel
    {
        private int _assistState;
        private string _assistText;
        private bool _isAssistSelected;
        private bool _isKillSelected;
        private bool _isNameSelected;
        private bool _isScoreSelected;
        private int _killState;
        private string _killText;
        private int _nameState;
        private string _nameText;
        private int _scoreState;
        private string _scoreText;

        public int AssistState
        {
            get => _assistState;
            set { if (value != _assistState) { _assistState = value; OnPropertyChangedWithValue(value, "AssistState"); } }
        }

        public string AssistText
        {
            get => _assistText;
            set { if (value != _assistText) { _assistText = value; OnPropertyChangedWithValue(value, "AssistText"); } }
        }

        public bool IsAssistSelected
        {
            get => _isAssistSelected;
            set { if (value != _isAssistSelected) { _isAssistSelected = value; OnPropertyChangedWithValue(value, "IsAssistSelected"); } }
        }

        public bool IsKillSelected
        {
            get => _isKillSelected;
            set { if (value != _isKillSelected) { _isKillSelected = value; OnPropertyChangedWithValue(value, "IsKillSelected"); } }
        }

        public bool IsNameSelected
        {
            get => _isNameSelected;
            set { if (value != _isNameSelected) { _isNameSelected = value; OnPropertyChangedWithValue(value, "IsNameSelected"); } }
        }

        public bool IsScoreSelected
        {
            get => _isScoreSelected;
            set { if (value != _isScoreSelected) { _isScoreSelected = value; OnPropertyChangedWithValue(value, "IsScoreSelected"); } }
        }

        public int KillState
        {
            get => _killState;
            set { if (value != _killState) { _killState = value; OnPropertyChangedWithValue(value, "KillState"); } }
        }

        public string KillText
        {
            get => _killText;
            set { if (value != _killText) { _killText = value; OnPropertyChangedWithValue(value, "KillText"); } }
        }

        public int NameState
        {
            get => _nameState;
            set { if (value != _nameState) { _nameState = value; OnPropertyChangedWithValue(value, "NameState"); } }
        }

        public string NameText
        {
            get => _nameText;
            set { if (value != _nameText) { _nameText = value; OnPropertyChangedWithValue(value, "NameText"); } }
        }

        public int ScoreState
        {
            get => _scoreState;
            set { if (value != _scoreState) { _scoreState = value; OnPropertyChangedWithValue(value, "ScoreState"); } }
        }

        public string ScoreText
        {
            get => _scoreText;
            set { if (value != _scoreText) { _scoreText = value; OnPropertyChangedWithValue(value, "ScoreText"); } }
        }

        /// <summary>
        /// The four sort commands in this stub only set the flags and states: the picked column's
        /// state goes from 0 to 1 on the first click, then flips between 1 and 2, and the other
        /// columns go back to 0. No player list is reordered here, while the game's controller also
        /// sorts the players.
        /// </summary>
        public void ExecuteSortByAssist()
        {
            IsAssistSelected = true;
            IsKillSelected = false;
            KillState = 0;
            IsNameSelected = false;
            NameState = 0;
            IsScoreSelected = false;
            ScoreState = 0;
            AssistState = AssistState == 1 ? 2 : 1;
        }

        public void ExecuteSortByKill()
        {
            IsKillSelected = true;
            IsAssistSelected = false;
            AssistState = 0;
            IsNameSelected = false;
            NameState = 0;
            IsScoreSelected = false;
            ScoreState = 0;
            KillState = KillState == 1 ? 2 : 1;
        }

        public void ExecuteSortByName()
        {
            IsNameSelected = true;
            IsAssistSelected = false;
            AssistState = 0;
            IsKillSelected = false;
            KillState = 0;
            IsScoreSelected = false;
            ScoreState = 0;
            NameState = NameState == 1 ? 2 : 1;
        }

        public void ExecuteSortByScore()
        {
            IsScoreSelected = true;
            IsAssistSelected = false;
            AssistState = 0;
            IsKillSelected = false;
            KillState = 0;
            IsNameSelected = false;
            NameState = 0;
            ScoreState = ScoreState == 1 ? 2 : 1;
        }
    }
}
