// Stand-in for a widget drawn with a brush. The widget keeps its own copy of the brush it is
// given, and a change on that copy is raised as "Brush.<property>".

namespace TaleWorlds.GauntletUI.BaseTypes
{
    public class BrushWidget : Widget
    {
        private Brush _brush;

        public BrushWidget(UIContext context) : base(context)
        {
            Brush = new Brush();
        }

        public Brush Brush
        {
            get
            {
                return _brush;
            }
            set
            {
                if (_brush != null)
                {
                    _brush.PropertyChanged -= OnBrushPropertyChanged;
                }
                _brush = value?.Clone();
                if (_brush != null)
                {
                    _brush.PropertyChanged += OnBrushPropertyChanged;
                }
                OnPropertyChanged(_brush);
            }
        }

        public bool UseGlobalTimeForAnimation { get => GetValue<bool>(); set => SetValue(value); }

        private void OnBrushPropertyChanged(PropertyOwnerObject brush, string propertyName, object value)
        {
            OnPropertyChanged(value, "Brush." + propertyName);
        }
    }
}
