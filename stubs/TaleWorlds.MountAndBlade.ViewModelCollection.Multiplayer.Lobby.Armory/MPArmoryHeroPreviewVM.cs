// Stand-in for the game's MPArmoryHeroPreviewVM, a view model the generated screens bind: the child view models and lists they show.
using TaleWorlds.Core.ViewModelCollection;
using TaleWorlds.Library;

namespace TaleWorlds.MountAndBlade.ViewModelCollection.Multiplayer.Lobby.Armory
{
    public class MPArmoryHeroPreviewVM : ViewModel
    {
        public CharacterViewModel HeroVisual { get; } = new CharacterViewModel();
    }
}
