// Stand-in for the game's MultiSelectionQueryPopUpVM, a view model the generated screens bind: plain properties with change notification.
using System;
using TaleWorlds.Core.ViewModelCollection.Information;
using TaleWorlds.Library;

namespace TaleWorlds.MountAndBlade.ViewModelCollection.Inquiries
{
    public class MultiSelectionQueryPopUpVM : PopUpBaseVM
    {
        private int _maxSelectableOptionCount;

        public MultiSelectionQueryPopUpVM(Action onAffirmativeAction = null) : base(onAffirmativeAction)
        {
        }

        public MBBindingList<InquiryElementVM> InquiryElements { get; } = new MBBindingList<InquiryElementVM>();

        public int MaxSelectableOptionCount
        {
            get => _maxSelectableOptionCount;
            set { if (value != _maxSelectableOptionCount) { _maxSelectableOptionCount = value; OnPropertyChangedWithValue(value, "MaxSelectableOptionCount"); } }
        }
    }
}
