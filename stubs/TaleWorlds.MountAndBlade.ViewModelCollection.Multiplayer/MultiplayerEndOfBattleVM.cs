// Stand-in for the game's MultiplayerEndOfBattleVM, a view model the generated screens bind: plain properties with change notification.
using TaleWorlds.Library;

namespace TaleWorlds.MountAndBlade.ViewModelCollection.Multiplayer
{
    public class MultiplayerEndOfBattleVM : ViewModel
    {
        private MPEndOfBattlePlayerVM _firstPlacePlayer;
        private MPEndOfBattlePlayerVM _secondPlacePlayer;
        private MPEndOfBattlePlayerVM _thirdPlacePlayer;

        public MultiplayerEndOfBattleVM()
        {
            _firstPlacePlayer = new MPEndOfBattlePlayerVM();
            _secondPlacePlayer = new MPEndOfBattlePlayerVM();
            _thirdPlacePlayer = new MPEndOfBattlePlayerVM();
        }

        public MPEndOfBattlePlayerVM FirstPlacePlayer
        {
            get => _firstPlacePlayer;
            set { if (value != _firstPlacePlayer) { _firstPlacePlayer = value; OnPropertyChangedWithValue(value, "FirstPlacePlayer"); } }
        }

        public MPEndOfBattlePlayerVM SecondPlacePlayer
        {
            get => _secondPlacePlayer;
            set { if (value != _secondPlacePlayer) { _secondPlacePlayer = value; OnPropertyChangedWithValue(value, "SecondPlacePlayer"); } }
        }

        public MPEndOfBattlePlayerVM ThirdPlacePlayer
        {
            get => _thirdPlacePlayer;
            set { if (value != _thirdPlacePlayer) { _thirdPlacePlayer = value; OnPropertyChangedWithValue(value, "ThirdPlacePlayer"); } }
        }
    }
}
