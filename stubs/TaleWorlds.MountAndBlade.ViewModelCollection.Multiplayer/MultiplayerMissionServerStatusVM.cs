// Stand-in for the game's MultiplayerMissionServerStatusVM, a view model the generated screens bind: plain properties with change notification.
using TaleWorlds.Library;

namespace TaleWorlds.MountAndBlade.ViewModelCollection.Multiplayer
{
    public class MultiplayerMissionServerStatusVM : ViewModel
    {
        private int _packetLossState;
        private int _pingState;
        private int _serverPerformanceState;

        public int PacketLossState
        {
            get => _packetLossState;
            set { if (value != _packetLossState) { _packetLossState = value; OnPropertyChangedWithValue(value, "PacketLossState"); } }
        }

        public int PingState
        {
            get => _pingState;
            set { if (value != _pingState) { _pingState = value; OnPropertyChangedWithValue(value, "PingState"); } }
        }

        public int ServerPerformanceState
        {
            get => _serverPerformanceState;
            set { if (value != _serverPerformanceState) { _serverPerformanceState = value; OnPropertyChangedWithValue(value, "ServerPerformanceState"); } }
        }
    }
}
