// Stand-in for the game's FaceGenVM, a view model the generated screens bind: plain properties with change notification and the commands their buttons call.
using System;
using TaleWorlds.Core.ViewModelCollection.Information;
using TaleWorlds.Core.ViewModelCollection.Selector;
using TaleWorlds.Library;
using TaleWorlds.MountAndBlade.ViewModelCollection.Input;

namespace TaleWorlds.MountAndBlade.ViewModelCollection.FaceGenerator
{
    public class FaceGenVM : ViewModel
    {
        private bool _canChangeGender;
        private bool _canChangeRace;
        private string _doneBtnLbl;
        private string _genderLbl;
        private bool _isBodyEnabled;
        private bool _isDressed;
        private bool _isEyesEnabled;
        private bool _isFaceEnabled;
        private bool _isHairEnabled;
        private bool _isMouthEnabled;
        private bool _isNoseEnabled;
        private bool _isTaintEnabled;
        private string _raceLbl;
        private int _selectedGender;
        private string _skinColorLbl;
        private int _tab;
        private string _title;
        private readonly Action _onDone;

        /// <summary>
        /// Takes only an optional done callback, unlike the game's view model, whose constructor is
        /// handed the body being edited and the callbacks it reports changes to.
        /// </summary>
        public FaceGenVM(Action onDone = null)
        {
            _onDone = onDone;
        }

        public bool AreAllTabsEnabled { get; }

        public HintViewModel BodyHint { get; } = new HintViewModel();

        public MBBindingList<FaceGenPropertyVM> BodyProperties { get; } = new MBBindingList<FaceGenPropertyVM>();

        public bool CanChangeGender
        {
            get => _canChangeGender;
            set { if (value != _canChangeGender) { _canChangeGender = value; OnPropertyChangedWithValue(value, "CanChangeGender"); } }
        }

        public bool CanChangeRace
        {
            get => _canChangeRace;
            set { if (value != _canChangeRace) { _canChangeRace = value; OnPropertyChangedWithValue(value, "CanChangeRace"); } }
        }

        public InputKeyItemVM CancelInputKey { get; } = new InputKeyItemVM();

        public HintViewModel ClothHint { get; } = new HintViewModel();

        public string DoneBtnLbl
        {
            get => _doneBtnLbl;
            set { if (value != _doneBtnLbl) { _doneBtnLbl = value; OnPropertyChangedWithValue(value, "DoneBtnLbl"); } }
        }

        public InputKeyItemVM DoneInputKey { get; } = new InputKeyItemVM();

        public FaceGenPropertyVM EyebrowTypes { get; } = new FaceGenPropertyVM();

        public HintViewModel EyesHint { get; } = new HintViewModel();

        public MBBindingList<FaceGenPropertyVM> EyesProperties { get; } = new MBBindingList<FaceGenPropertyVM>();

        public HintViewModel FaceHint { get; } = new HintViewModel();

        public MBBindingList<FaceGenPropertyVM> FaceProperties { get; } = new MBBindingList<FaceGenPropertyVM>();

        public FaceGenPropertyVM FaceTypes { get; } = new FaceGenPropertyVM();

        public string GenderLbl
        {
            get => _genderLbl;
            set { if (value != _genderLbl) { _genderLbl = value; OnPropertyChangedWithValue(value, "GenderLbl"); } }
        }

        public HintViewModel HairHint { get; } = new HintViewModel();

        public bool IsBodyEnabled
        {
            get => _isBodyEnabled;
            set { if (value != _isBodyEnabled) { _isBodyEnabled = value; OnPropertyChangedWithValue(value, "IsBodyEnabled"); } }
        }

        public bool IsDressed
        {
            get => _isDressed;
            set { if (value != _isDressed) { _isDressed = value; OnPropertyChangedWithValue(value, "IsDressed"); } }
        }

        public bool IsEyesEnabled
        {
            get => _isEyesEnabled;
            set { if (value != _isEyesEnabled) { _isEyesEnabled = value; OnPropertyChangedWithValue(value, "IsEyesEnabled"); } }
        }

        public bool IsFaceEnabled
        {
            get => _isFaceEnabled;
            set { if (value != _isFaceEnabled) { _isFaceEnabled = value; OnPropertyChangedWithValue(value, "IsFaceEnabled"); } }
        }

        public bool IsHairEnabled
        {
            get => _isHairEnabled;
            set { if (value != _isHairEnabled) { _isHairEnabled = value; OnPropertyChangedWithValue(value, "IsHairEnabled"); } }
        }

        public bool IsMouthEnabled
        {
            get => _isMouthEnabled;
            set { if (value != _isMouthEnabled) { _isMouthEnabled = value; OnPropertyChangedWithValue(value, "IsMouthEnabled"); } }
        }

        public bool IsNoseEnabled
        {
            get => _isNoseEnabled;
            set { if (value != _isNoseEnabled) { _isNoseEnabled = value; OnPropertyChangedWithValue(value, "IsNoseEnabled"); } }
        }

        public bool IsTaintEnabled
        {
            get => _isTaintEnabled;
            set { if (value != _isTaintEnabled) { _isTaintEnabled = value; OnPropertyChangedWithValue(value, "IsTaintEnabled"); } }
        }

        public HintViewModel MouthHint { get; } = new HintViewModel();

        public MBBindingList<FaceGenPropertyVM> MouthProperties { get; } = new MBBindingList<FaceGenPropertyVM>();

        public InputKeyItemVM NextTabInputKey { get; } = new InputKeyItemVM();

        public HintViewModel NoseHint { get; } = new HintViewModel();

        public MBBindingList<FaceGenPropertyVM> NoseProperties { get; } = new MBBindingList<FaceGenPropertyVM>();

        public InputKeyItemVM PreviousTabInputKey { get; } = new InputKeyItemVM();

        public string RaceLbl
        {
            get => _raceLbl;
            set { if (value != _raceLbl) { _raceLbl = value; OnPropertyChangedWithValue(value, "RaceLbl"); } }
        }

        public SelectorVM<SelectorItemVM> RaceSelector { get; } = new SelectorVM<SelectorItemVM>();

        public HintViewModel RandomizeAllHint { get; } = new HintViewModel();

        public HintViewModel RandomizeHint { get; } = new HintViewModel();

        public HintViewModel RedoHint { get; } = new HintViewModel();

        public HintViewModel ResetAllHint { get; } = new HintViewModel();

        public HintViewModel ResetHint { get; } = new HintViewModel();

        public int SelectedGender
        {
            get => _selectedGender;
            set { if (value != _selectedGender) { _selectedGender = value; OnPropertyChangedWithValue(value, "SelectedGender"); } }
        }

        public string SkinColorLbl
        {
            get => _skinColorLbl;
            set { if (value != _skinColorLbl) { _skinColorLbl = value; OnPropertyChangedWithValue(value, "SkinColorLbl"); } }
        }

        public SelectorVM<SelectorItemVM> SkinColorSelector { get; } = new SelectorVM<SelectorItemVM>();

        public FaceGenPropertyVM SoundPreset { get; } = new FaceGenPropertyVM();

        public int Tab
        {
            get => _tab;
            set { if (value != _tab) { _tab = value; OnPropertyChangedWithValue(value, "Tab"); } }
        }

        public HintViewModel TaintHint { get; } = new HintViewModel();

        public MBBindingList<FacegenListItemVM> TaintTypes { get; } = new MBBindingList<FacegenListItemVM>();

        public SelectorVM<SelectorItemVM> TattooColorSelector { get; } = new SelectorVM<SelectorItemVM>();

        public FaceGenPropertyVM TeethTypes { get; } = new FaceGenPropertyVM();

        public string Title
        {
            get => _title;
            set { if (value != _title) { _title = value; OnPropertyChangedWithValue(value, "Title"); } }
        }

        public HintViewModel UndoHint { get; } = new HintViewModel();

        /// <summary>
        /// This body and those of the randomize, reset, undo, redo and voice sample commands below
        /// are empty in this stub, so their buttons change nothing, while the game's view model
        /// edits or plays the current character in them.
        /// </summary>
        public void ExecuteCancel()
        {
        }

        public void ExecuteChangeClothing()
        {
            IsDressed = !IsDressed;
        }

        public void ExecuteDone()
        {
            _onDone?.Invoke();
        }

        public void ExecuteHearCurrentVoiceSample()
        {
        }

        public void ExecuteRandomize()
        {
        }

        public void ExecuteRandomizeAll()
        {
        }

        public void ExecuteRedo()
        {
        }

        public void ExecuteReset()
        {
        }

        public void ExecuteResetAll()
        {
        }

        public void ExecuteUndo()
        {
        }

        public void OnTabClicked(int index)
        {
            Tab = index;
        }
    }
}
