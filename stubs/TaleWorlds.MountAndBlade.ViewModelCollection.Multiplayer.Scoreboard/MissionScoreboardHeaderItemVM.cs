// Stand-in for the game's MissionScoreboardHeaderItemVM, a view model the generated screens bind: plain properties with change notification.
using TaleWorlds.Library;

namespace TaleWorlds.MountAndBlade.ViewModelCollection.Multiplayer.Scoreboard
{
    public class MissionScoreboardHeaderItemVM : ViewModel
    {
        private string _headerID;
        private bool _isAvatarStat;
        private bool _isIrregularStat;
        private string _item;

        public string HeaderID
        {
            get => _headerID;
            set { if (value != _headerID) { _headerID = value; OnPropertyChangedWithValue(value, "HeaderID"); } }
        }

        public bool IsAvatarStat
        {
            get => _isAvatarStat;
            set { if (value != _isAvatarStat) { _isAvatarStat = value; OnPropertyChangedWithValue(value, "IsAvatarStat"); } }
        }

        public bool IsIrregularStat
        {
            get => _isIrregularStat;
            set { if (value != _isIrregularStat) { _isIrregularStat = value; OnPropertyChangedWithValue(value, "IsIrregularStat"); } }
        }

        public string Item
        {
            get => _item;
            set { if (value != _item) { _item = value; OnPropertyChangedWithValue(value, "Item"); } }
        }

        public MissionScoreboardPlayerSortControllerVM PlayerSortController { get; } = new MissionScoreboardPlayerSortControllerVM();
    }
}
