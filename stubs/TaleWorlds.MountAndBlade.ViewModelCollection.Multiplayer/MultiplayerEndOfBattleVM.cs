// Stand-in for the game's MultiplayerEndOfBattleVM, a view model the generated screens bind: plain properties with change notification.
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
