// Stand-in for the game's MPChatVM, a view model the generated screens bind: plain properties with change notification and the commands their buttons call.
using TaleWorlds.Core.ViewModelCollection.Information;
using TaleWorlds.Library;

namespace TaleWorlds.MountAndBlade.ViewModelCollection.Multiplayer
{
    public class MPChatVM : ViewModel
    {
        private Color _activeChannelColor;
        private string _activeChannelNameText;
        private string _cancelSendingText;
        private float _chatBoxSizeX;
        private float _chatBoxSizeY;
        private string _cycleThroughChannelsText;
        private string _hideShowText;
        private bool _includeBark;
        private bool _includeCombatLog;
        private bool _isChatDisabled;
        private bool _isInspectingMessages;
        private bool _isOptionsAvailable;
        private bool _isTypingText;
        private int _maxMessageLength;
        private string _sendMessageText;
        private bool _showHideShowHint;
        private string _toggleBarkText;
        private string _toggleCombatLogText;
        private string _writtenText;

        public Color ActiveChannelColor
        {
            get => _activeChannelColor;
            set { if (!Equals(value, _activeChannelColor)) { _activeChannelColor = value; OnPropertyChangedWithValue(value, "ActiveChannelColor"); } }
        }

        public string ActiveChannelNameText
        {
            get => _activeChannelNameText;
            set { if (value != _activeChannelNameText) { _activeChannelNameText = value; OnPropertyChangedWithValue(value, "ActiveChannelNameText"); } }
        }

        public string CancelSendingText
        {
            get => _cancelSendingText;
            set { if (value != _cancelSendingText) { _cancelSendingText = value; OnPropertyChangedWithValue(value, "CancelSendingText"); } }
        }

        public float ChatBoxSizeX
        {
            get => _chatBoxSizeX;
            set { if (value != _chatBoxSizeX) { _chatBoxSizeX = value; OnPropertyChangedWithValue(value, "ChatBoxSizeX"); } }
        }

        public float ChatBoxSizeY
        {
            get => _chatBoxSizeY;
            set { if (value != _chatBoxSizeY) { _chatBoxSizeY = value; OnPropertyChangedWithValue(value, "ChatBoxSizeY"); } }
        }

        public HintViewModel CombatLogHint { get; } = new HintViewModel();

        public string CycleThroughChannelsText
        {
            get => _cycleThroughChannelsText;
            set { if (value != _cycleThroughChannelsText) { _cycleThroughChannelsText = value; OnPropertyChangedWithValue(value, "CycleThroughChannelsText"); } }
        }

        public string HideShowText
        {
            get => _hideShowText;
            set { if (value != _hideShowText) { _hideShowText = value; OnPropertyChangedWithValue(value, "HideShowText"); } }
        }

        public bool IncludeBark
        {
            get => _includeBark;
            set { if (value != _includeBark) { _includeBark = value; OnPropertyChangedWithValue(value, "IncludeBark"); } }
        }

        public bool IncludeCombatLog
        {
            get => _includeCombatLog;
            set { if (value != _includeCombatLog) { _includeCombatLog = value; OnPropertyChangedWithValue(value, "IncludeCombatLog"); } }
        }

        public bool IsChatDisabled
        {
            get => _isChatDisabled;
            set { if (value != _isChatDisabled) { _isChatDisabled = value; OnPropertyChangedWithValue(value, "IsChatDisabled"); } }
        }

        public bool IsInspectingMessages
        {
            get => _isInspectingMessages;
            set { if (value != _isInspectingMessages) { _isInspectingMessages = value; OnPropertyChangedWithValue(value, "IsInspectingMessages"); } }
        }

        public bool IsOptionsAvailable
        {
            get => _isOptionsAvailable;
            set { if (value != _isOptionsAvailable) { _isOptionsAvailable = value; OnPropertyChangedWithValue(value, "IsOptionsAvailable"); } }
        }

        public bool IsTypingText
        {
            get => _isTypingText;
            set { if (value != _isTypingText) { _isTypingText = value; OnPropertyChangedWithValue(value, "IsTypingText"); } }
        }

        public int MaxMessageLength
        {
            get => _maxMessageLength;
            set { if (value != _maxMessageLength) { _maxMessageLength = value; OnPropertyChangedWithValue(value, "MaxMessageLength"); } }
        }

        public MBBindingList<MPChatLineVM> MessageHistory { get; } = new MBBindingList<MPChatLineVM>();

        public string SendMessageText
        {
            get => _sendMessageText;
            set { if (value != _sendMessageText) { _sendMessageText = value; OnPropertyChangedWithValue(value, "SendMessageText"); } }
        }

        public bool ShowHideShowHint
        {
            get => _showHideShowHint;
            set { if (value != _showHideShowHint) { _showHideShowHint = value; OnPropertyChangedWithValue(value, "ShowHideShowHint"); } }
        }

        public string ToggleBarkText
        {
            get => _toggleBarkText;
            set { if (value != _toggleBarkText) { _toggleBarkText = value; OnPropertyChangedWithValue(value, "ToggleBarkText"); } }
        }

        public string ToggleCombatLogText
        {
            get => _toggleCombatLogText;
            set { if (value != _toggleCombatLogText) { _toggleCombatLogText = value; OnPropertyChangedWithValue(value, "ToggleCombatLogText"); } }
        }

        public string WrittenText
        {
            get => _writtenText;
            set { if (value != _writtenText) { _writtenText = value; OnPropertyChangedWithValue(value, "WrittenText"); } }
        }

        /// <summary>
        /// Empty in this stub, so ChatBoxSizeX and ChatBoxSizeY are not stored anywhere when this
        /// runs. In the game, this command keeps the chat box size.
        /// </summary>
        public void ExecuteSaveSizes()
        {
        }

        public void ToggleIncludeCombatLog()
        {
            IncludeCombatLog = !IncludeCombatLog;
        }
    }
}
