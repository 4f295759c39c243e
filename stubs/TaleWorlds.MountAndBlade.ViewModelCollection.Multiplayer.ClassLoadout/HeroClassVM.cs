// Stand-in for the game's HeroClassVM, a view model the generated screens bind: plain properties with change notification and the commands their buttons call.
using System;
using TaleWorlds.Library;

namespace TaleWorlds.MountAndBlade.ViewModelCollection.Multiplayer.ClassLoadout
{
    public class HeroClassVM : ViewModel
    {
        private string _cultureId;
        private int _gold;
        private string _iconType;
        private bool _isEnabled;
        private bool _isGoldEnabled;
        private bool _isNumOfTroopsEnabled;
        private bool _isSelected;
        private string _name;
        private int _numOfTroops;
        private string _troopTypeId;
        private bool _useSecondary;
        private readonly Action<HeroClassVM> _onSelect;

        public HeroClassVM(Action<HeroClassVM> onSelect = null)
        {
            _onSelect = onSelect;
        }

        public string CultureId
        {
            get => _cultureId;
            set { if (value != _cultureId) { _cultureId = value; OnPropertyChangedWithValue(value, "CultureId"); } }
        }

        public HeroPerkVM FirstPerk { get; } = new HeroPerkVM();

        public int Gold
        {
            get => _gold;
            set { if (value != _gold) { _gold = value; OnPropertyChangedWithValue(value, "Gold"); } }
        }

        public string IconType
        {
            get => _iconType;
            set { if (value != _iconType) { _iconType = value; OnPropertyChangedWithValue(value, "IconType"); } }
        }

        public bool IsEnabled
        {
            get => _isEnabled;
            set { if (value != _isEnabled) { _isEnabled = value; OnPropertyChangedWithValue(value, "IsEnabled"); } }
        }

        public bool IsGoldEnabled
        {
            get => _isGoldEnabled;
            set { if (value != _isGoldEnabled) { _isGoldEnabled = value; OnPropertyChangedWithValue(value, "IsGoldEnabled"); } }
        }

        public bool IsNumOfTroopsEnabled
        {
            get => _isNumOfTroopsEnabled;
            set { if (value != _isNumOfTroopsEnabled) { _isNumOfTroopsEnabled = value; OnPropertyChangedWithValue(value, "IsNumOfTroopsEnabled"); } }
        }

        public bool IsSelected
        {
            get => _isSelected;
            set { if (value != _isSelected) { _isSelected = value; OnPropertyChangedWithValue(value, "IsSelected"); } }
        }

        public string Name
        {
            get => _name;
            set { if (value != _name) { _name = value; OnPropertyChangedWithValue(value, "Name"); } }
        }

        public int NumOfTroops
        {
            get => _numOfTroops;
            set { if (value != _numOfTroops) { _numOfTroops = value; OnPropertyChangedWithValue(value, "NumOfTroops"); } }
        }

        public MBBindingList<HeroPerkVM> Perks { get; } = new MBBindingList<HeroPerkVM>();

        public HeroPerkVM SecondPerk { get; } = new HeroPerkVM();

        public HeroPerkVM ThirdPerk { get; } = new HeroPerkVM();

        public string TroopTypeId
        {
            get => _troopTypeId;
            set { if (value != _troopTypeId) { _troopTypeId = value; OnPropertyChangedWithValue(value, "TroopTypeId"); } }
        }

        public bool UseSecondary
        {
            get => _useSecondary;
            set { if (value != _useSecondary) { _useSecondary = value; OnPropertyChangedWithValue(value, "UseSecondary"); } }
        }

        public void OnSelect()
        {
            _onSelect?.Invoke(this);
        }
    }
}
