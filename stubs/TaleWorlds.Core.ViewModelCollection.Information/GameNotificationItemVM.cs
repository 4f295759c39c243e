// Stand-in for the game's GameNotificationItemVM, a view model the generated screens bind: plain properties with change notification.
using TaleWorlds.Library;

namespace TaleWorlds.Core.ViewModelCollection.Information
{
    public class GameNotificationItemVM : ViewModel
    {
        private string _characterNameText;
        private string _gameNotificationText;

        public ImageIdentifierVM Announcer { get; } = new ImageIdentifierVM();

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
