// Stand-in for the game's PowerLevelComparer, a view model the generated screens bind: plain properties with change notification.
using TaleWorlds.Library;

namespace TaleWorlds.Core.ViewModelCollection
{
    public class PowerLevelComparer : ViewModel
    {
        private string _attackerColor;
        private float _attackerRelativePower;
        private string _defenderColor;
        private float _defenderRelativePower;

        public string AttackerColor
        {
            get => _attackerColor;
            set { if (value != _attackerColor) { _attackerColor = value; OnPropertyChangedWithValue(value, "AttackerColor"); } }
        }

        public float AttackerRelativePower
        {
            get => _attackerRelativePower;
            set { if (value != _attackerRelativePower) { _attackerRelativePower = value; OnPropertyChangedWithValue(value, "AttackerRelativePower"); } }
        }

        public string DefenderColor
        {
            get => _defenderColor;
            set { if (value != _defenderColor) { _defenderColor = value; OnPropertyChangedWithValue(value, "DefenderColor"); } }
        }

        public float DefenderRelativePower
        {
            get => _defenderRelativePower;
            set { if (value != _defenderRelativePower) { _defenderRelativePower = value; OnPropertyChangedWithValue(value, "DefenderRelativePower"); } }
        }
    }
}
