// Stand-in for the library's view-model base: the object a screen binds to, raising a change event per property.
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace TaleWorlds.Library
{
    public abstract class ViewModel : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public event PropertyChangedWithValueEventHandler PropertyChangedWithValue;

        public virtual void RefreshValues()
        {
        }

        public virtual void OnFinalize()
        {
        }

        /// <summary>
        /// Raises both events: listeners of either kind see the change.
        /// </summary>
        public void OnPropertyChangedWithValue<T>(T value, [CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
            PropertyChangedWithValue?.Invoke(this, new PropertyChangedWithValueEventArgs(propertyName, value));
        }
    }
}
