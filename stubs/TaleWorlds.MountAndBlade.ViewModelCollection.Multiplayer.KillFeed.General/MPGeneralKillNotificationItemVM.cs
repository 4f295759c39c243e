// Stand-in for the game's MPGeneralKillNotificationItemVM, a view model the generated screens bind: plain properties with change notification and the commands their buttons call.
using TaleWorlds.Library;
using TaleWorlds.MountAndBlade.ViewModelCollection.Multiplayer.ClassLoadout;

namespace TaleWorlds.MountAndBlade.ViewModelCollection.Multiplayer.KillFeed.General
{
    public class MPGeneralKillNotificationItemVM : ViewModel
    {
        private Color _color1;
        private Color _color2;
        private bool _isFriendlyTroopDeath;
        private bool _isRelatedToFriendlyTroop;
        private string _murdererName;
        private string _victimName;

        public Color Color1
        {
            get => _color1;
            set { if (!Equals(value, _color1)) { _color1 = value; OnPropertyChangedWithValue(value, "Color1"); } }
        }

        public Color Color2
        {
            get => _color2;
            set { if (!Equals(value, _color2)) { _color2 = value; OnPropertyChangedWithValue(value, "Color2"); } }
        }

        public bool IsFriendlyTroopDeath
        {
            get => _isFriendlyTroopDeath;
            set { if (value != _isFriendlyTroopDeath) { _isFriendlyTroopDeath = value; OnPropertyChangedWithValue(value, "IsFriendlyTroopDeath"); } }
        }

        public bool IsRelatedToFriendlyTroop
        {
            get => _isRelatedToFriendlyTroop;
            set { if (value != _isRelatedToFriendlyTroop) { _isRelatedToFriendlyTroop = value; OnPropertyChangedWithValue(value, "IsRelatedToFriendlyTroop"); } }
        }

        public MPTeammateCompassTargetVM MurdererCompassElement { get; } = new MPTeammateCompassTargetVM();

        public string MurdererName
        {
            get => _murdererName;
            set { if (value != _murdererName) { _murdererName = value; OnPropertyChangedWithValue(value, "MurdererName"); } }
        }

        public MPTeammateCompassTargetVM VictimCompassElement { get; } = new MPTeammateCompassTargetVM();

        public string VictimName
        {
            get => _victimName;
            set { if (value != _victimName) { _victimName = value; OnPropertyChangedWithValue(value, "VictimName"); } }
        }

        /// <summary>
        /// The body is empty in this stub, so the item stays in its list, unlike the game's item,
        /// which calls a removal callback given at construction to take itself out of the
        /// notification list.
        /// </summary>
        public void ExecuteRemove()
        {
        }
    }
}
