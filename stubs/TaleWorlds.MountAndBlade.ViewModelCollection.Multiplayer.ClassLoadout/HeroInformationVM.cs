// Stand-in for the game's HeroInformationVM, a view model the generated screens bind: plain properties with change notification.
using TaleWorlds.Core.ViewModelCollection.Information;
using TaleWorlds.Library;

namespace TaleWorlds.MountAndBlade.ViewModelCollection.Multiplayer.ClassLoadout
{
    public class HeroInformationVM : ViewModel
    {
        private int _armor;
        private HintViewModel _armorHint;
        private int _armySize;
        private HintViewModel _armySizeHint;
        private string _equipmentText;
        private int _hitPoints;
        private HintViewModel _hitPointsHint;
        private bool _isArmyAvailable;
        private ShallowItemVM _item1;
        private ShallowItemVM _item2;
        private ShallowItemVM _item3;
        private ShallowItemVM _item4;
        private ShallowItemVM _itemHorse;
        private ShallowItemVM _itemSelected;
        private int _movementSpeed;
        private HintViewModel _movementSpeedHint;
        private string _nameText;

        public HeroInformationVM()
        {
            _armorHint = new HintViewModel();
            _armySizeHint = new HintViewModel();
            _hitPointsHint = new HintViewModel();
            _item1 = new ShallowItemVM();
            _item2 = new ShallowItemVM();
            _item3 = new ShallowItemVM();
            _item4 = new ShallowItemVM();
            _itemHorse = new ShallowItemVM();
            _itemSelected = new ShallowItemVM();
            _movementSpeedHint = new HintViewModel();
        }

        public int Armor
        {
            get => _armor;
            set { if (value != _armor) { _armor = value; OnPropertyChangedWithValue(value, "Armor"); } }
        }

        public HintViewModel ArmorHint
        {
            get => _armorHint;
            set { if (value != _armorHint) { _armorHint = value; OnPropertyChangedWithValue(value, "ArmorHint"); } }
        }

        public int ArmySize
        {
            get => _armySize;
            set { if (value != _armySize) { _armySize = value; OnPropertyChangedWithValue(value, "ArmySize"); } }
        }

        public HintViewModel ArmySizeHint
        {
            get => _armySizeHint;
            set { if (value != _armySizeHint) { _armySizeHint = value; OnPropertyChangedWithValue(value, "ArmySizeHint"); } }
        }

        public string EquipmentText
        {
            get => _equipmentText;
            set { if (value != _equipmentText) { _equipmentText = value; OnPropertyChangedWithValue(value, "EquipmentText"); } }
        }

        public int HitPoints
        {
            get => _hitPoints;
            set { if (value != _hitPoints) { _hitPoints = value; OnPropertyChangedWithValue(value, "HitPoints"); } }
        }

        public HintViewModel HitPointsHint
        {
            get => _hitPointsHint;
            set { if (value != _hitPointsHint) { _hitPointsHint = value; OnPropertyChangedWithValue(value, "HitPointsHint"); } }
        }

        public bool IsArmyAvailable
        {
            get => _isArmyAvailable;
            set { if (value != _isArmyAvailable) { _isArmyAvailable = value; OnPropertyChangedWithValue(value, "IsArmyAvailable"); } }
        }

        public ShallowItemVM Item1
        {
            get => _item1;
            set { if (value != _item1) { _item1 = value; OnPropertyChangedWithValue(value, "Item1"); } }
        }

        public ShallowItemVM Item2
        {
            get => _item2;
            set { if (value != _item2) { _item2 = value; OnPropertyChangedWithValue(value, "Item2"); } }
        }

        public ShallowItemVM Item3
        {
            get => _item3;
            set { if (value != _item3) { _item3 = value; OnPropertyChangedWithValue(value, "Item3"); } }
        }

        public ShallowItemVM Item4
        {
            get => _item4;
            set { if (value != _item4) { _item4 = value; OnPropertyChangedWithValue(value, "Item4"); } }
        }

        public ShallowItemVM ItemHorse
        {
            get => _itemHorse;
            set { if (value != _itemHorse) { _itemHorse = value; OnPropertyChangedWithValue(value, "ItemHorse"); } }
        }

        public ShallowItemVM ItemSelected
        {
            get => _itemSelected;
            set { if (value != _itemSelected) { _itemSelected = value; OnPropertyChangedWithValue(value, "ItemSelected"); } }
        }

        public int MovementSpeed
        {
            get => _movementSpeed;
            set { if (value != _movementSpeed) { _movementSpeed = value; OnPropertyChangedWithValue(value, "MovementSpeed"); } }
        }

        public HintViewModel MovementSpeedHint
        {
            get => _movementSpeedHint;
            set { if (value != _movementSpeedHint) { _movementSpeedHint = value; OnPropertyChangedWithValue(value, "MovementSpeedHint"); } }
        }

        public string NameText
        {
            get => _nameText;
            set { if (value != _nameText) { _nameText = value; OnPropertyChangedWithValue(value, "NameText"); } }
        }
    }
}
