// Stand-in for the game's MultiplayerAdminInformationVM, a view model the generated screens bind: plain properties with change notification.
using TaleWorlds.Core.ViewModelCollection.Generic;
using TaleWorlds.Library;

namespace TaleWorlds.MountAndBlade.ViewModelCollection.Multiplayer
{
    public class MultiplayerAdminInformationVM : ViewModel
    {
        private MBBindingList<StringItemWithActionVM> _messageQueue;

        public MultiplayerAdminInformationVM()
        {
            _messageQueue = new MBBindingList<StringItemWithActionVM>();
        }

        public MBBindingList<StringItemWithActionVM> MessageQueue
        {
            get => _messageQueue;
            set { if (value != _messageQueue) { _messageQueue = value; OnPropertyChangedWithValue(value, "MessageQueue"); } }
        }
    }
}
