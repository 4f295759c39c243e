// Stand-in for the game's MultiplayerReportPlayerVM, a view model the generated screens bind: plain properties with change notification and the commands their buttons call.
using System;
using TaleWorlds.Core.ViewModelCollection.Information;
using TaleWorlds.Core.ViewModelCollection.Selector;
using TaleWorlds.Library;

namespace TaleWorlds.MountAndBlade.ViewModelCollection.Multiplayer
{
    public class MultiplayerReportPlayerVM : ViewModel
    {
        private bool _canSendReport;
        private string _doneText;
        private bool _isRequestedFromMission;
        private string _muteDescriptionText;
        private string _reportMessage;
        private string _reportReasonText;
        private readonly Action _onDone;

        public MultiplayerReportPlayerVM(Action onDone = null)
        {
            _onDone = onDone;
        }

        public bool CanSendReport
        {
            get => _canSendReport;
            set { if (value != _canSendReport) { _canSendReport = value; OnPropertyChangedWithValue(value, "CanSendReport"); } }
        }

        public HintViewModel DisabledReasonHint { get; } = new HintViewModel();

        public string DoneText
        {
            get => _doneText;
            set { if (value != _doneText) { _doneText = value; OnPropertyChangedWithValue(value, "DoneText"); } }
        }

        public bool IsRequestedFromMission
        {
            get => _isRequestedFromMission;
            set { if (value != _isRequestedFromMission) { _isRequestedFromMission = value; OnPropertyChangedWithValue(value, "IsRequestedFromMission"); } }
        }

        public string MuteDescriptionText
        {
            get => _muteDescriptionText;
            set { if (value != _muteDescriptionText) { _muteDescriptionText = value; OnPropertyChangedWithValue(value, "MuteDescriptionText"); } }
        }

        public string ReportMessage
        {
            get => _reportMessage;
            set { if (value != _reportMessage) { _reportMessage = value; OnPropertyChangedWithValue(value, "ReportMessage"); } }
        }

        public string ReportReasonText
        {
            get => _reportReasonText;
            set { if (value != _reportReasonText) { _reportReasonText = value; OnPropertyChangedWithValue(value, "ReportReasonText"); } }
        }

        public SelectorVM<SelectorItemVM> ReportReasons { get; } = new SelectorVM<SelectorItemVM>();

        public void ExecuteCancel()
        {
        }

        public void ExecuteDone()
        {
            _onDone?.Invoke();
        }
    }
}
