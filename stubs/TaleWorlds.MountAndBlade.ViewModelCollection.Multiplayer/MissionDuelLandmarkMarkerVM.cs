// Stand-in for the game's MissionDuelLandmarkMarkerVM, a view model the generated screens bind: plain properties with change notification.
using TaleWorlds.Library;

namespace TaleWorlds.MountAndBlade.ViewModelCollection.Multiplayer
{
    public class MissionDuelLandmarkMarkerVM : ViewModel
    {
        private string _actionDescriptionText;
        private bool _isFocused;
        private int _troopType;

        public string ActionDescriptionText
        {
            get => _actionDescriptionText;
            set { if (value != _actionDescriptionText) { _actionDescriptionText = value; OnPropertyChangedWithValue(value, "ActionDescriptionText"); } }
        }

        public bool IsFocused
        {
            get => _isFocused;
            set { if (value != _isFocused) { _isFocused = value; OnPropertyChangedWithValue(value, "IsFocused"); } }
        }

        public int TroopType
        {
            get => _troopType;
            set { if (value != _troopType) { _troopType = value; OnPropertyChangedWithValue(value, "TroopType"); } }
        }
    }
}
