// Stand-in for the game's SingleQueryPopUpVM, a view model the generated screens bind: plain properties with change notification.
using System;

namespace TaleWorlds.MountAndBlade.ViewModelCollection.Inquiries
{
    public class SingleQueryPopUpVM : PopUpBaseVM
    {
        private bool _isTimerShown;
        private float _remainingQueryTime;
        private float _totalQueryTime;

        public SingleQueryPopUpVM(Action onAffirmativeAction = null) : base(onAffirmativeAction)
        {
        }

        public bool IsTimerShown
        {
            get => _isTimerShown;
            set { if (value != _isTimerShown) { _isTimerShown = value; OnPropertyChangedWithValue(value, "IsTimerShown"); } }
        }

        public float RemainingQueryTime
        {
            get => _remainingQueryTime;
            set { if (value != _remainingQueryTime) { _remainingQueryTime = value; OnPropertyChangedWithValue(value, "RemainingQueryTime"); } }
        }

        public float TotalQueryTime
        {
            get => _totalQueryTime;
            set { if (value != _totalQueryTime) { _totalQueryTime = value; OnPropertyChangedWithValue(value, "TotalQueryTime"); } }
        }
    }
}
