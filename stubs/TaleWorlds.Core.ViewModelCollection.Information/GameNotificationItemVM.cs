// Stand-in for the game's GameNotificationItemVM, a view model the generated screens bind: plain properties with change notification.
using TaleWorlds.Core;
using TaleWorlds.Library;

namespace TaleWorlds.Core.ViewModelCollection.Information
{
    public class GameNotificationItemVM : ViewModel
    {
        private ImageIdentifierVM _announcer;
        private string _characterNameText;
        private string _gameNotificationText;

        public GameNotificationItemVM()
        {
            _announcer = new ImageIdentifierVM();
        }

        public ImageIdentifierVM Announcer
        {
            get => _announcer;
            set { if (value != _announcer) { _announcer = value; OnPropertyChangedWithValue(value, "Announcer"); } }
        }

        public string CharacterNameText
        {
            get => _characterNameText;
            set { if (value != _characterNameText) { _characterNameText = value; OnPropertyChangedWithValue(value, "CharacterNameText"); } }
        }

        public string GameNotificationText
        {
            get => _gameNotificationText;
            set { if (value != _gameNotificationText) { _gameNotificationText = value; OnPropertyChangedWithValue(value, "GameNotificationText"); } }
        }
    }
}
