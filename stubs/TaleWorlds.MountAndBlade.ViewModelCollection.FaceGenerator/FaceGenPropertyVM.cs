// Stand-in for the game's FaceGenPropertyVM, a view model the generated screens bind: plain properties with change notification.
using TaleWorlds.Library;

namespace TaleWorlds.MountAndBlade.ViewModelCollection.FaceGenerator
{
    public class FaceGenPropertyVM : ViewModel
    {
        private bool _isDiscrete;
        private bool _isEnabled;
        private float _max;
        private float _min;
        private string _name;
        private float _value;

        public bool IsDiscrete
        {
            get => _isDiscrete;
            set { if (value != _isDiscrete) { _isDiscrete = value; OnPropertyChangedWithValue(value, "IsDiscrete"); } }
        }

        public bool IsEnabled
        {
            get => _isEnabled;
            set { if (value != _isEnabled) { _isEnabled = value; OnPropertyChangedWithValue(value, "IsEnabled"); } }
        }

        public float Max
        {
            get => _max;
            set { if (value != _max) { _max = value; OnPropertyChangedWithValue(value, "Max"); } }
        }

        public float Min
        {
            get => _min;
            set { if (value != _min) { _min = value; OnPropertyChangedWithValue(value, "Min"); } }
        }

        public string Name
        {
            get => _name;
            set { if (value != _name) { _name = value; OnPropertyChangedWithValue(value, "Name"); } }
        }

        public float Value
        {
            get => _value;
            set { if (value != _value) { _value = value; OnPropertyChangedWithValue(value, "Value"); } }
        }
    }
}
