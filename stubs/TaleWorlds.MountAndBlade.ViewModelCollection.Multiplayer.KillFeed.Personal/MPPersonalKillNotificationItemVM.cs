// Stand-in for the game's MPPersonalKillNotificationItemVM, a view model the generated screens bind: plain properties with change notification and the commands their buttons call.
using TaleWorlds.Library;

namespace TaleWorlds.MountAndBlade.ViewModelCollection.Multiplayer.KillFeed.Personal
{
    public class MPPersonalKillNotificationItemVM : ViewModel
    {
        private int _amount;
        private int _itemType;
        private string _message;

        public int Amount
        {
            get => _amount;
            set { if (value != _amount) { _amount = value; OnPropertyChangedWithValue(value, "Amount"); } }
        }

        public int ItemType
        {
            get => _itemType;
            set { if (value != _itemType) { _itemType = value; OnPropertyChangedWithValue(value, "ItemType"); } }
        }

        public string Message
        {
            get => _message;
            set { if (value != _message) { _message = value; OnPropertyChangedWithValue(value, "Message"); } }
        }

        public void ExecuteRemove()
        {
        }
    }
}
