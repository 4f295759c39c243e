// Stand-in for the game's MPPlayerVM, a view model the generated screens bind: plain properties with change notification and the commands their buttons call.
using TaleWorlds.Core;
using TaleWorlds.Library;
using TaleWorlds.MountAndBlade.ViewModelCollection.Multiplayer.ClassLoadout;
using TaleWorlds.MountAndBlade.ViewModelCollection.Multiplayer.Lobby.Armory;

namespace TaleWorlds.MountAndBlade.ViewModelCollection.Multiplayer
{
    public class MPPlayerVM : ViewModel
    {
        private string _cultureID;
        private bool _isDead;
        private bool _isFocused;
        private bool _isSpawnActive;
        private bool _isValueEnabled;
        private string _name;
        private int _valuePercent;

        public MBBindingList<MPPerkVM> ActivePerks { get; } = new MBBindingList<MPPerkVM>();

        public ImageIdentifierVM Avatar { get; } = new ImageIdentifierVM();

        public MPTeammateCompassTargetVM CompassElement { get; } = new MPTeammateCompassTargetVM();

        public string CultureID
        {
            get => _cultureID;
            set { if (value != _cultureID) { _cultureID = value; OnPropertyChangedWithValue(value, "CultureID"); } }
        }

        public bool IsDead
        {
            get => _isDead;
            set { if (value != _isDead) { _isDead = value; OnPropertyChangedWithValue(value, "IsDead"); } }
        }

        public bool IsFocused
        {
            get => _isFocused;
            set { if (value != _isFocused) { _isFocused = value; OnPropertyChangedWithValue(value, "IsFocused"); } }
        }

        public bool IsSpawnActive
        {
            get => _isSpawnActive;
            set { if (value != _isSpawnActive) { _isSpawnActive = value; OnPropertyChangedWithValue(value, "IsSpawnActive"); } }
        }

        public bool IsValueEnabled
        {
            get => _isValueEnabled;
            set { if (value != _isValueEnabled) { _isValueEnabled = value; OnPropertyChangedWithValue(value, "IsValueEnabled"); } }
        }

        public string Name
        {
            get => _name;
            set { if (value != _name) { _name = value; OnPropertyChangedWithValue(value, "Name"); } }
        }

        public MPArmoryHeroPreviewVM Preview { get; } = new MPArmoryHeroPreviewVM();

        public int ValuePercent
        {
            get => _valuePercent;
            set { if (value != _valuePercent) { _valuePercent = value; OnPropertyChangedWithValue(value, "ValuePercent"); } }
        }

        public void ExecuteFocusBegin()
        {
            IsFocused = true;
        }

        public void ExecuteFocusEnd()
        {
            IsFocused = false;
        }
    }
}
