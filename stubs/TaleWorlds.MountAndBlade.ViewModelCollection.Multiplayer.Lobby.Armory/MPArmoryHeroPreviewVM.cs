// Stand-in for the game's MPArmoryHeroPreviewVM, a view model the generated screens bind: plain properties with change notification.
using TaleWorlds.Core.ViewModelCollection;
using TaleWorlds.Library;

namespace TaleWorlds.MountAndBlade.ViewModelCollection.Multiplayer.Lobby.Armory
{
    public class MPArmoryHeroPreviewVM : ViewModel
    {
        private CharacterViewModel _heroVisual;

        public MPArmoryHeroPreviewVM()
        {
            _heroVisual = new CharacterViewModel();
        }

        public CharacterViewModel HeroVisual
        {
            get => _heroVisual;
            set { if (value != _heroVisual) { _heroVisual = value; OnPropertyChangedWithValue(value, "HeroVisual"); } }
        }
    }
}
