// Stand-in for the battle scoreboard's view model, the battle's observer: whether the player's
// character is dead.
using TaleWorlds.Library;

namespace TaleWorlds.MountAndBlade.ViewModelCollection
{
    public class ScoreboardVM : ViewModel, IBattleObserver
    {
        private bool _isMainCharacterDead;

        public bool IsMainCharacterDead
        {
            get { return _isMainCharacterDead; }
            set
            {
                if (value != _isMainCharacterDead)
                {
                    _isMainCharacterDead = value;
                    OnPropertyChangedWithValue(value);
                }
            }
        }
    }
}
