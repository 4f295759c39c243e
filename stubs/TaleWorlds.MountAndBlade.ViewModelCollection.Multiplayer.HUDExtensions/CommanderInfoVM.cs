// Stand-in for the game's CommanderInfoVM, a view model the generated screens bind: plain properties with change notification.
using TaleWorlds.Core.ViewModelCollection;
using TaleWorlds.Library;

namespace TaleWorlds.MountAndBlade.ViewModelCollection.Multiplayer.HUDExtensions
{
    public class CommanderInfoVM : ViewModel
    {
        private int _allyMemberCount;
        private int _allyMoraleIncreaseLevel;
        private int _allyMoralePercentage;
        private string _allyTeamColor;
        private string _allyTeamColorSecondary;
        private bool _areMoralesIndependent;
        private int _enemyMemberCount;
        private int _enemyMoraleIncreaseLevel;
        private int _enemyMoralePercentage;
        private string _enemyTeamColor;
        private string _enemyTeamColorSecondary;
        private bool _showControlPointStatus;
        private bool _showTacticalInfo;
        private bool _useMoraleComparer;

        /// <summary>
        /// Get-only in this stub, so a binding sees one list for the object's whole life; the
        /// game's property has a notifying setter.
        /// </summary>
        public MBBindingList<CapturePointVM> AllyControlPoints { get; } = new MBBindingList<CapturePointVM>();

        public int AllyMemberCount
        {
            get => _allyMemberCount;
            set { if (value != _allyMemberCount) { _allyMemberCount = value; OnPropertyChangedWithValue(value, "AllyMemberCount"); } }
        }

        public int AllyMoraleIncreaseLevel
        {
            get => _allyMoraleIncreaseLevel;
            set { if (value != _allyMoraleIncreaseLevel) { _allyMoraleIncreaseLevel = value; OnPropertyChangedWithValue(value, "AllyMoraleIncreaseLevel"); } }
        }

        public int AllyMoralePercentage
        {
            get => _allyMoralePercentage;
            set { if (value != _allyMoralePercentage) { _allyMoralePercentage = value; OnPropertyChangedWithValue(value, "AllyMoralePercentage"); } }
        }

        public string AllyTeamColor
        {
            get => _allyTeamColor;
            set { if (value != _allyTeamColor) { _allyTeamColor = value; OnPropertyChangedWithValue(value, "AllyTeamColor"); } }
        }

        public string AllyTeamColorSecondary
        {
            get => _allyTeamColorSecondary;
            set { if (value != _allyTeamColorSecondary) { _allyTeamColorSecondary = value; OnPropertyChangedWithValue(value, "AllyTeamColorSecondary"); } }
        }

        public bool AreMoralesIndependent
        {
            get => _areMoralesIndependent;
            set { if (value != _areMoralesIndependent) { _areMoralesIndependent = value; OnPropertyChangedWithValue(value, "AreMoralesIndependent"); } }
        }

        public MBBindingList<CapturePointVM> EnemyControlPoints { get; } = new MBBindingList<CapturePointVM>();

        public int EnemyMemberCount
        {
            get => _enemyMemberCount;
            set { if (value != _enemyMemberCount) { _enemyMemberCount = value; OnPropertyChangedWithValue(value, "EnemyMemberCount"); } }
        }

        public int EnemyMoraleIncreaseLevel
        {
            get => _enemyMoraleIncreaseLevel;
            set { if (value != _enemyMoraleIncreaseLevel) { _enemyMoraleIncreaseLevel = value; OnPropertyChangedWithValue(value, "EnemyMoraleIncreaseLevel"); } }
        }

        public int EnemyMoralePercentage
        {
            get => _enemyMoralePercentage;
            set { if (value != _enemyMoralePercentage) { _enemyMoralePercentage = value; OnPropertyChangedWithValue(value, "EnemyMoralePercentage"); } }
        }

        public string EnemyTeamColor
        {
            get => _enemyTeamColor;
            set { if (value != _enemyTeamColor) { _enemyTeamColor = value; OnPropertyChangedWithValue(value, "EnemyTeamColor"); } }
        }

        public string EnemyTeamColorSecondary
        {
            get => _enemyTeamColorSecondary;
            set { if (value != _enemyTeamColorSecondary) { _enemyTeamColorSecondary = value; OnPropertyChangedWithValue(value, "EnemyTeamColorSecondary"); } }
        }

        public MBBindingList<CapturePointVM> NeutralControlPoints { get; } = new MBBindingList<CapturePointVM>();

        public PowerLevelComparer PowerLevelComparer { get; } = new PowerLevelComparer();

        public bool ShowControlPointStatus
        {
            get => _showControlPointStatus;
            set { if (value != _showControlPointStatus) { _showControlPointStatus = value; OnPropertyChangedWithValue(value, "ShowControlPointStatus"); } }
        }

        public bool ShowTacticalInfo
        {
            get => _showTacticalInfo;
            set { if (value != _showTacticalInfo) { _showTacticalInfo = value; OnPropertyChangedWithValue(value, "ShowTacticalInfo"); } }
        }

        public bool UseMoraleComparer
        {
            get => _useMoraleComparer;
            set { if (value != _useMoraleComparer) { _useMoraleComparer = value; OnPropertyChangedWithValue(value, "UseMoraleComparer"); } }
        }
    }
}
