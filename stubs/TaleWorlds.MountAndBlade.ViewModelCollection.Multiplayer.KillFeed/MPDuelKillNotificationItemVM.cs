// Stand-in for the game's MPDuelKillNotificationItemVM, a view model the generated screens bind: plain properties with change notification and the commands their buttons call.
using TaleWorlds.Library;
using TaleWorlds.MountAndBlade.ViewModelCollection.Multiplayer.ClassLoadout;

namespace TaleWorlds.MountAndBlade.ViewModelCollection.Multiplayer.KillFeed
{
    public class MPDuelKillNotificationItemVM : ViewModel
    {
        private int _arenaType;
        private string _firstPlayerName;
        private int _firstPlayerScore;
        private bool _isEndOfDuel;
        private string _secondPlayerName;
        private int _secondPlayerScore;

        public int ArenaType
        {
            get => _arenaType;
            set { if (value != _arenaType) { _arenaType = value; OnPropertyChangedWithValue(value, "ArenaType"); } }
        }

        public MPTeammateCompassTargetVM FirstPlayerCompassElement { get; } = new MPTeammateCompassTargetVM();

        public string FirstPlayerName
        {
            get => _firstPlayerName;
            set { if (value != _firstPlayerName) { _firstPlayerName = value; OnPropertyChangedWithValue(value, "FirstPlayerName"); } }
        }

        public int FirstPlayerScore
        {
            get => _firstPlayerScore;
            set { if (value != _firstPlayerScore) { _firstPlayerScore = value; OnPropertyChangedWithValue(value, "FirstPlayerScore"); } }
        }

        public bool IsEndOfDuel
        {
            get => _isEndOfDuel;
            set { if (value != _isEndOfDuel) { _isEndOfDuel = value; OnPropertyChangedWithValue(value, "IsEndOfDuel"); } }
        }

        public MPTeammateCompassTargetVM SecondPlayerCompassElement { get; } = new MPTeammateCompassTargetVM();

        public string SecondPlayerName
        {
            get => _secondPlayerName;
            set { if (value != _secondPlayerName) { _secondPlayerName = value; OnPropertyChangedWithValue(value, "SecondPlayerName"); } }
        }

        public int SecondPlayerScore
        {
            get => _secondPlayerScore;
            set { if (value != _secondPlayerScore) { _secondPlayerScore = value; OnPropertyChangedWithValue(value, "SecondPlayerScore"); } }
        }

        /// <summary>
        /// The body is empty in this stub, so the item stays in its list, unlike the game's item,
        /// which calls a removal callback given at construction to take itself out of the kill
        /// feed.
        /// </summary>
        public void ExecuteRemove()
        {
        }
    }
}
