// Stand-in for the game's MPEndOfBattlePlayerVM, a view model the generated screens bind: plain properties with change notification.
using TaleWorlds.Core;
using TaleWorlds.Library;
using TaleWorlds.MountAndBlade.ViewModelCollection.Multiplayer.ClassLoadout;
using TaleWorlds.MountAndBlade.ViewModelCollection.Multiplayer.Lobby.Armory;

namespace TaleWorlds.MountAndBlade.ViewModelCollection.Multiplayer
{
    public class MPEndOfBattlePlayerVM : ViewModel
    {
        private string _name;
        private string _placementText;
        private string _scoreText;

        public ImageIdentifierVM Avatar { get; } = new ImageIdentifierVM();

        public MPTeammateCompassTargetVM CompassElement { get; } = new MPTeammateCompassTargetVM();

        public string Name
        {
            get => _name;
            set { if (value != _name) { _name = value; OnPropertyChangedWithValue(value, "Name"); } }
        }

        public string PlacementText
        {
            get => _placementText;
            set { if (value != _placementText) { _placementText = value; OnPropertyChangedWithValue(value, "PlacementText"); } }
        }

        public MPArmoryHeroPreviewVM Preview { get; } = new MPArmoryHeroPreviewVM();

        public string ScoreText
        {
            get => _scoreText;
            set { if (value != _scoreText) { _scoreText = value; OnPropertyChangedWithValue(value, "ScoreText"); } }
        }
    }
}
