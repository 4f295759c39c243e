// Stand-in for the game's MultiplayerEndOfBattleVM, a view model the generated screens bind: the child view models and lists they show.
using TaleWorlds.Library;

namespace TaleWorlds.MountAndBlade.ViewModelCollection.Multiplayer
{
    public class MultiplayerEndOfBattleVM : ViewModel
    {
        public MPEndOfBattlePlayerVM FirstPlacePlayer { get; } = new MPEndOfBattlePlayerVM();

        public MPEndOfBattlePlayerVM SecondPlacePlayer { get; } = new MPEndOfBattlePlayerVM();

        public MPEndOfBattlePlayerVM ThirdPlacePlayer { get; } = new MPEndOfBattlePlayerVM();
    }
}
