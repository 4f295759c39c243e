// Stand-in for the game's MPIntermissionCultureItemVM, a view model the generated screens bind: plain properties with change notification and the commands their buttons call.
using TaleWorlds.Library;

namespace TaleWorlds.MountAndBlade.ViewModelCollection.Multiplayer.Intermission
{
    public class MPIntermissionCultureItemVM : ViewModel
    {
        private string _cultureCode;
        private bool _isSelected;
        private int _votes;

        public string CultureCode
        {
            get => _cultureCode;
            set { if (value != _cultureCode) { _cultureCode = value; OnPropertyChangedWithValue(value, "CultureCode"); } }
        }

        public bool IsSelected
        {
            get => _isSelected;
            set { if (value != _isSelected) { _isSelected = value; OnPropertyChangedWithValue(value, "IsSelected"); } }
        }

        public int Votes
        {
            get => _votes;
            set { if (value != _votes) { _votes = value; OnPropertyChangedWithValue(value, "Votes"); } }
        }

        public void ExecuteVote()
        {
        }
    }
}
