// Stand-in for the game's MPIntermissionMapItemVM, a view model the generated screens bind: plain properties with change notification and the commands their buttons call.
using System;
using TaleWorlds.Library;

namespace TaleWorlds.MountAndBlade.ViewModelCollection.Multiplayer.Intermission
{
    public class MPIntermissionMapItemVM : ViewModel
    {
        private bool _isSelected;
        private string _mapID;
        private string _mapName;
        private int _votes;
        private readonly Action<MPIntermissionMapItemVM> _onVote;

        public MPIntermissionMapItemVM(Action<MPIntermissionMapItemVM> onVote = null)
        {
            _onVote = onVote;
        }

        public bool IsSelected
        {
            get => _isSelected;
            set { if (value != _isSelected) { _isSelected = value; OnPropertyChangedWithValue(value, "IsSelected"); } }
        }

        public string MapID
        {
            get => _mapID;
            set { if (value != _mapID) { _mapID = value; OnPropertyChangedWithValue(value, "MapID"); } }
        }

        public string MapName
        {
            get => _mapName;
            set { if (value != _mapName) { _mapName = value; OnPropertyChangedWithValue(value, "MapName"); } }
        }

        public int Votes
        {
            get => _votes;
            set { if (value != _votes) { _votes = value; OnPropertyChangedWithValue(value, "Votes"); } }
        }

        public void ExecuteVote()
        {
            _onVote?.Invoke(this);
        }
    }
}
