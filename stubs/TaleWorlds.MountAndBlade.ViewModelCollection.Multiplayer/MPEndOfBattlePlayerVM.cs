// Stand-in for the game's MPEndOfBattlePlayerVM, a view model the generated screens bind: plain properties with change notification.
using TaleWorlds.Core;
using TaleWorlds.Library;
using TaleWorlds.MountAndBlade.ViewModelCollection.Multiplayer.ClassLoadout;
using TaleWorlds.MountAndBlade.ViewModelCollection.Multiplayer.Lobby.Armory;

namespace TaleWorlds.MountAndBlade.ViewModelCollection.Multiplayer
{
    public class MPEndOfBattlePlayerVM : ViewModel
    {
        private ImageIdentifierVM _avatar;
        private MPTeammateCompassTargetVM _compassElement;
        private string _name;
        private string _placementText;
        private MPArmoryHeroPreviewVM _preview;
        private string _scoreText;

        public MPEndOfBattlePlayerVM()
        {
            _avatar = new ImageIdentifierVM();
            _compassElement = new MPTeammateCompassTargetVM();
            _preview = new MPArmoryHeroPreviewVM();
        }

        public ImageIdentifierVM Avatar
        {
            get => _avatar;
            set { if (value != _avatar) { _avatar = value; OnPropertyChangedWithValue(value, "Avatar"); } }
        }

        public MPTeammateCompassTargetVM CompassElement
        {
            get => _compassElement;
            set { if (value != _compassElement) { _compassElement = value; OnPropertyChangedWithValue(value, "CompassElement"); } }
        }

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

        public MPArmoryHeroPreviewVM Preview
        {
            get => _preview;
            set { if (value != _preview) { _preview = value; OnPropertyChangedWithValue(value, "Preview"); } }
        }

        public string ScoreText
        {
            get => _scoreText;
            set { if (value != _scoreText) { _scoreText = value; OnPropertyChangedWithValue(value, "ScoreText"); } }
        }
    }
}
