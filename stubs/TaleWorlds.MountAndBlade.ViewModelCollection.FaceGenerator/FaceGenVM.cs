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
        private bool _areAllTabsEnabled;
        private HintViewModel _bodyHint;
        private MBBindingList<FaceGenPropertyVM> _bodyProperties;
        private bool _canChangeGender;
        private bool _canChangeRace;
        private InputKeyItemVM _cancelInputKey;
        private HintViewModel _clothHint;
        private string _doneBtnLbl;
        private InputKeyItemVM _doneInputKey;
        private FaceGenPropertyVM _eyebrowTypes;
        private HintViewModel _eyesHint;
        private MBBindingList<FaceGenPropertyVM> _eyesProperties;
        private HintViewModel _faceHint;
        private MBBindingList<FaceGenPropertyVM> _faceProperties;
        private FaceGenPropertyVM _faceTypes;
        private string _genderLbl;
        private HintViewModel _hairHint;
        private bool _isBodyEnabled;
        private bool _isDressed;
        private bool _isEyesEnabled;
        private bool _isFaceEnabled;
        private bool _isHairEnabled;
        private bool _isMouthEnabled;
        private bool _isNoseEnabled;
        private bool _isTaintEnabled;
        private HintViewModel _mouthHint;
        private MBBindingList<FaceGenPropertyVM> _mouthProperties;
        private InputKeyItemVM _nextTabInputKey;
        private HintViewModel _noseHint;
        private MBBindingList<FaceGenPropertyVM> _noseProperties;
        private InputKeyItemVM _previousTabInputKey;
        private string _raceLbl;
        private SelectorVM<SelectorItemVM> _raceSelector;
        private HintViewModel _randomizeAllHint;
        private HintViewModel _randomizeHint;
        private HintViewModel _redoHint;
        private HintViewModel _resetAllHint;
        private HintViewModel _resetHint;
        private int _selectedGender;
        private string _skinColorLbl;
        private SelectorVM<SelectorItemVM> _skinColorSelector;
        private FaceGenPropertyVM _soundPreset;
        private int _tab;
        private HintViewModel _taintHint;
        private MBBindingList<FacegenListItemVM> _taintTypes;
        private SelectorVM<SelectorItemVM> _tattooColorSelector;
        private FaceGenPropertyVM _teethTypes;
        private string _title;
        private HintViewModel _undoHint;
        private readonly Action _onCancel;
        private readonly Action _onDone;
        private readonly Action _onHearCurrentVoiceSample;
        private readonly Action _onRandomize;
        private readonly Action _onRandomizeAll;
        private readonly Action _onRedo;
        private readonly Action _onReset;
        private readonly Action _onResetAll;
        private readonly Action _onUndo;

        public FaceGenVM(Action onCancel = null, Action onDone = null, Action onHearCurrentVoiceSample = null, Action onRandomize = null, Action onRandomizeAll = null, Action onRedo = null, Action onReset = null, Action onResetAll = null, Action onUndo = null)
        {
            _bodyHint = new HintViewModel();
            _bodyProperties = new MBBindingList<FaceGenPropertyVM>();
            _cancelInputKey = new InputKeyItemVM();
            _clothHint = new HintViewModel();
            _doneInputKey = new InputKeyItemVM();
            _eyebrowTypes = new FaceGenPropertyVM();
            _eyesHint = new HintViewModel();
            _eyesProperties = new MBBindingList<FaceGenPropertyVM>();
            _faceHint = new HintViewModel();
            _faceProperties = new MBBindingList<FaceGenPropertyVM>();
            _faceTypes = new FaceGenPropertyVM();
            _hairHint = new HintViewModel();
            _mouthHint = new HintViewModel();
            _mouthProperties = new MBBindingList<FaceGenPropertyVM>();
            _nextTabInputKey = new InputKeyItemVM();
            _noseHint = new HintViewModel();
            _noseProperties = new MBBindingList<FaceGenPropertyVM>();
            _previousTabInputKey = new InputKeyItemVM();
            _raceSelector = new SelectorVM<SelectorItemVM>();
            _randomizeAllHint = new HintViewModel();
            _randomizeHint = new HintViewModel();
            _redoHint = new HintViewModel();
            _resetAllHint = new HintViewModel();
            _resetHint = new HintViewModel();
            _skinColorSelector = new SelectorVM<SelectorItemVM>();
            _soundPreset = new FaceGenPropertyVM();
            _taintHint = new HintViewModel();
            _taintTypes = new MBBindingList<FacegenListItemVM>();
            _tattooColorSelector = new SelectorVM<SelectorItemVM>();
            _teethTypes = new FaceGenPropertyVM();
            _undoHint = new HintViewModel();
            _onCancel = onCancel;
            _onDone = onDone;
            _onHearCurrentVoiceSample = onHearCurrentVoiceSample;
            _onRandomize = onRandomize;
            _onRandomizeAll = onRandomizeAll;
            _onRedo = onRedo;
            _onReset = onReset;
            _onResetAll = onResetAll;
            _onUndo = onUndo;
        }

        public bool AreAllTabsEnabled
        {
            get => _areAllTabsEnabled;
            set { if (value != _areAllTabsEnabled) { _areAllTabsEnabled = value; OnPropertyChangedWithValue(value, "AreAllTabsEnabled"); } }
        }

        public HintViewModel BodyHint
        {
            get => _bodyHint;
            set { if (value != _bodyHint) { _bodyHint = value; OnPropertyChangedWithValue(value, "BodyHint"); } }
        }

        public MBBindingList<FaceGenPropertyVM> BodyProperties
        {
            get => _bodyProperties;
            set { if (value != _bodyProperties) { _bodyProperties = value; OnPropertyChangedWithValue(value, "BodyProperties"); } }
        }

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

        public InputKeyItemVM CancelInputKey
        {
            get => _cancelInputKey;
            set { if (value != _cancelInputKey) { _cancelInputKey = value; OnPropertyChangedWithValue(value, "CancelInputKey"); } }
        }

        public HintViewModel ClothHint
        {
            get => _clothHint;
            set { if (value != _clothHint) { _clothHint = value; OnPropertyChangedWithValue(value, "ClothHint"); } }
        }

        public string DoneBtnLbl
        {
            get => _doneBtnLbl;
            set { if (value != _doneBtnLbl) { _doneBtnLbl = value; OnPropertyChangedWithValue(value, "DoneBtnLbl"); } }
        }

        public InputKeyItemVM DoneInputKey
        {
            get => _doneInputKey;
            set { if (value != _doneInputKey) { _doneInputKey = value; OnPropertyChangedWithValue(value, "DoneInputKey"); } }
        }

        public FaceGenPropertyVM EyebrowTypes
        {
            get => _eyebrowTypes;
            set { if (value != _eyebrowTypes) { _eyebrowTypes = value; OnPropertyChangedWithValue(value, "EyebrowTypes"); } }
        }

        public HintViewModel EyesHint
        {
            get => _eyesHint;
            set { if (value != _eyesHint) { _eyesHint = value; OnPropertyChangedWithValue(value, "EyesHint"); } }
        }

        public MBBindingList<FaceGenPropertyVM> EyesProperties
        {
            get => _eyesProperties;
            set { if (value != _eyesProperties) { _eyesProperties = value; OnPropertyChangedWithValue(value, "EyesProperties"); } }
        }

        public HintViewModel FaceHint
        {
            get => _faceHint;
            set { if (value != _faceHint) { _faceHint = value; OnPropertyChangedWithValue(value, "FaceHint"); } }
        }

        public MBBindingList<FaceGenPropertyVM> FaceProperties
        {
            get => _faceProperties;
            set { if (value != _faceProperties) { _faceProperties = value; OnPropertyChangedWithValue(value, "FaceProperties"); } }
        }

        public FaceGenPropertyVM FaceTypes
        {
            get => _faceTypes;
            set { if (value != _faceTypes) { _faceTypes = value; OnPropertyChangedWithValue(value, "FaceTypes"); } }
        }

        public string GenderLbl
        {
            get => _genderLbl;
            set { if (value != _genderLbl) { _genderLbl = value; OnPropertyChangedWithValue(value, "GenderLbl"); } }
        }

        public HintViewModel HairHint
        {
            get => _hairHint;
            set { if (value != _hairHint) { _hairHint = value; OnPropertyChangedWithValue(value, "HairHint"); } }
        }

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

        public HintViewModel MouthHint
        {
            get => _mouthHint;
            set { if (value != _mouthHint) { _mouthHint = value; OnPropertyChangedWithValue(value, "MouthHint"); } }
        }

        public MBBindingList<FaceGenPropertyVM> MouthProperties
        {
            get => _mouthProperties;
            set { if (value != _mouthProperties) { _mouthProperties = value; OnPropertyChangedWithValue(value, "MouthProperties"); } }
        }

        public InputKeyItemVM NextTabInputKey
        {
            get => _nextTabInputKey;
            set { if (value != _nextTabInputKey) { _nextTabInputKey = value; OnPropertyChangedWithValue(value, "NextTabInputKey"); } }
        }

        public HintViewModel NoseHint
        {
            get => _noseHint;
            set { if (value != _noseHint) { _noseHint = value; OnPropertyChangedWithValue(value, "NoseHint"); } }
        }

        public MBBindingList<FaceGenPropertyVM> NoseProperties
        {
            get => _noseProperties;
            set { if (value != _noseProperties) { _noseProperties = value; OnPropertyChangedWithValue(value, "NoseProperties"); } }
        }

        public InputKeyItemVM PreviousTabInputKey
        {
            get => _previousTabInputKey;
            set { if (value != _previousTabInputKey) { _previousTabInputKey = value; OnPropertyChangedWithValue(value, "PreviousTabInputKey"); } }
        }

        public string RaceLbl
        {
            get => _raceLbl;
            set { if (value != _raceLbl) { _raceLbl = value; OnPropertyChangedWithValue(value, "RaceLbl"); } }
        }

        public SelectorVM<SelectorItemVM> RaceSelector
        {
            get => _raceSelector;
            set { if (value != _raceSelector) { _raceSelector = value; OnPropertyChangedWithValue(value, "RaceSelector"); } }
        }

        public HintViewModel RandomizeAllHint
        {
            get => _randomizeAllHint;
            set { if (value != _randomizeAllHint) { _randomizeAllHint = value; OnPropertyChangedWithValue(value, "RandomizeAllHint"); } }
        }

        public HintViewModel RandomizeHint
        {
            get => _randomizeHint;
            set { if (value != _randomizeHint) { _randomizeHint = value; OnPropertyChangedWithValue(value, "RandomizeHint"); } }
        }

        public HintViewModel RedoHint
        {
            get => _redoHint;
            set { if (value != _redoHint) { _redoHint = value; OnPropertyChangedWithValue(value, "RedoHint"); } }
        }

        public HintViewModel ResetAllHint
        {
            get => _resetAllHint;
            set { if (value != _resetAllHint) { _resetAllHint = value; OnPropertyChangedWithValue(value, "ResetAllHint"); } }
        }

        public HintViewModel ResetHint
        {
            get => _resetHint;
            set { if (value != _resetHint) { _resetHint = value; OnPropertyChangedWithValue(value, "ResetHint"); } }
        }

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

        public SelectorVM<SelectorItemVM> SkinColorSelector
        {
            get => _skinColorSelector;
            set { if (value != _skinColorSelector) { _skinColorSelector = value; OnPropertyChangedWithValue(value, "SkinColorSelector"); } }
        }

        public FaceGenPropertyVM SoundPreset
        {
            get => _soundPreset;
            set { if (value != _soundPreset) { _soundPreset = value; OnPropertyChangedWithValue(value, "SoundPreset"); } }
        }

        public int Tab
        {
            get => _tab;
            set { if (value != _tab) { _tab = value; OnPropertyChangedWithValue(value, "Tab"); } }
        }

        public HintViewModel TaintHint
        {
            get => _taintHint;
            set { if (value != _taintHint) { _taintHint = value; OnPropertyChangedWithValue(value, "TaintHint"); } }
        }

        public MBBindingList<FacegenListItemVM> TaintTypes
        {
            get => _taintTypes;
            set { if (value != _taintTypes) { _taintTypes = value; OnPropertyChangedWithValue(value, "TaintTypes"); } }
        }

        public SelectorVM<SelectorItemVM> TattooColorSelector
        {
            get => _tattooColorSelector;
            set { if (value != _tattooColorSelector) { _tattooColorSelector = value; OnPropertyChangedWithValue(value, "TattooColorSelector"); } }
        }

        public FaceGenPropertyVM TeethTypes
        {
            get => _teethTypes;
            set { if (value != _teethTypes) { _teethTypes = value; OnPropertyChangedWithValue(value, "TeethTypes"); } }
        }

        public string Title
        {
            get => _title;
            set { if (value != _title) { _title = value; OnPropertyChangedWithValue(value, "Title"); } }
        }

        public HintViewModel UndoHint
        {
            get => _undoHint;
            set { if (value != _undoHint) { _undoHint = value; OnPropertyChangedWithValue(value, "UndoHint"); } }
        }

        public void ExecuteCancel()
        {
            _onCancel?.Invoke();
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
            _onHearCurrentVoiceSample?.Invoke();
        }

        public void ExecuteRandomize()
        {
            _onRandomize?.Invoke();
        }

        public void ExecuteRandomizeAll()
        {
            _onRandomizeAll?.Invoke();
        }

        public void ExecuteRedo()
        {
            _onRedo?.Invoke();
        }

        public void ExecuteReset()
        {
            _onReset?.Invoke();
        }

        public void ExecuteResetAll()
        {
            _onResetAll?.Invoke();
        }

        public void ExecuteUndo()
        {
            _onUndo?.Invoke();
        }

        public void OnTabClicked(int index)
        {
            Tab = index;
        }
    }
}
