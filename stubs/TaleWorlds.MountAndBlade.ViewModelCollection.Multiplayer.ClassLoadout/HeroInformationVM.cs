// Stand-in for the game's HeroInformationVM, a view model the generated screens bind: plain properties with change notification.
using TaleWorlds.Core.ViewModelCollection.Information;
using TaleWorlds.Library;

namespace TaleWorlds.MountAndBlade.ViewModelCollection.Multiplayer.ClassLoadout
{
    public class HeroInformationVM : ViewModel
    {
        private int _armor;
        private int _armySize;
        private string _equipmentText;
        private int _hitPoints;
        private bool _isArmyAvailable;
        private int _movementSpeed;
        private string _nameText;

        public int Armor
        {
            get => _armor;
            set { if (value != _armor) { _armor = value; OnPropertyChangedWithValue(value, "Armor"); } }
        }

        public HintViewModel ArmorHint { get; } = new HintViewModel();

        public int ArmySize
        {
            get => _armySize;
            set { if (value != _armySize) { _armySize = value; OnPropertyChangedWithValue(value, "ArmySize"); } }
        }

        public HintViewModel ArmySizeHint { get; } = new HintViewModel();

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

        public HintViewModel HitPointsHint { get; } = new HintViewModel();

        public bool IsArmyAvailable
        {
            get => _isArmyAvailable;
            set { if (value != _isArmyAvailable) { _isArmyAvailable = value; OnPropertyChangedWithValue(value, "IsArmyAvailable"); } }
        }

        public ShallowItemVM Item1 { get; } = new ShallowItemVM();

        public ShallowItemVM Item2 { get; } = new ShallowItemVM();

        public ShallowItemVM Item3 { get; } = new ShallowItemVM();

        public ShallowItemVM Item4 { get; } = new ShallowItemVM();

        public ShallowItemVM ItemHorse { get; } = new ShallowItemVM();

        public ShallowItemVM ItemSelected { get; } = new ShallowItemVM();

        public int MovementSpeed
        {
            get => _movementSpeed;
            set { if (value != _movementSpeed) { _movementSpeed = value; OnPropertyChangedWithValue(value, "MovementSpeed"); } }
        }

        public HintViewModel MovementSpeedHint { get; } = new HintViewModel();

        public string NameText
        {
            get => _nameText;
            set { if (value != _nameText) { _nameText = value; OnPropertyChangedWithValue(value, "NameText"); } }
        }
    }
}
