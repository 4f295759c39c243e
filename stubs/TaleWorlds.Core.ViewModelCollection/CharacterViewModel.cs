// Stand-in for the game's CharacterViewModel, a view model the generated screens bind: plain properties with change notification.
using TaleWorlds.Library;

namespace TaleWorlds.Core.ViewModelCollection
{
    public class CharacterViewModel : ViewModel
    {
        private uint _armorColor1;
        private uint _armorColor2;
        private string _bannerCodeText;
        private string _bodyProperties;
        private string _charStringId;
        private string _equipmentCode;
        private bool _isFemale;
        private string _mountCreationKey;
        private int _race;

        public uint ArmorColor1
        {
            get => _armorColor1;
            set { if (value != _armorColor1) { _armorColor1 = value; OnPropertyChangedWithValue(value, "ArmorColor1"); } }
        }

        public uint ArmorColor2
        {
            get => _armorColor2;
            set { if (value != _armorColor2) { _armorColor2 = value; OnPropertyChangedWithValue(value, "ArmorColor2"); } }
        }

        public string BannerCodeText
        {
            get => _bannerCodeText;
            set { if (value != _bannerCodeText) { _bannerCodeText = value; OnPropertyChangedWithValue(value, "BannerCodeText"); } }
        }

        public string BodyProperties
        {
            get => _bodyProperties;
            set { if (value != _bodyProperties) { _bodyProperties = value; OnPropertyChangedWithValue(value, "BodyProperties"); } }
        }

        public string CharStringId
        {
            get => _charStringId;
            set { if (value != _charStringId) { _charStringId = value; OnPropertyChangedWithValue(value, "CharStringId"); } }
        }

        public string EquipmentCode
        {
            get => _equipmentCode;
            set { if (value != _equipmentCode) { _equipmentCode = value; OnPropertyChangedWithValue(value, "EquipmentCode"); } }
        }

        public bool IsFemale
        {
            get => _isFemale;
            set { if (value != _isFemale) { _isFemale = value; OnPropertyChangedWithValue(value, "IsFemale"); } }
        }

        public string MountCreationKey
        {
            get => _mountCreationKey;
            set { if (value != _mountCreationKey) { _mountCreationKey = value; OnPropertyChangedWithValue(value, "MountCreationKey"); } }
        }

        public int Race
        {
            get => _race;
            set { if (value != _race) { _race = value; OnPropertyChangedWithValue(value, "Race"); } }
        }

        /// <summary>
        /// StanceIndex has no setter here and always reads 0, unlike the game's class, whose stance
        /// can be set.
        /// </summary>
        public int StanceIndex { get; }
    }
}
