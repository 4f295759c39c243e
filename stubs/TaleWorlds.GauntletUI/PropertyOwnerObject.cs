// Stand-in for the UI framework's base of widgets and brushes: an object that keeps its property
// values and announces each change to its listeners.
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace TaleWorlds.GauntletUI
{
    public class PropertyOwnerObject
    {
        private readonly Dictionary<string, object> _values = new Dictionary<string, object>();

        public event Action<PropertyOwnerObject, string, object> PropertyChanged;

        protected void OnPropertyChanged<T>(T value, [CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, propertyName, value);
        }

        protected T GetValue<T>(T defaultValue = default, [CallerMemberName] string propertyName = null)
        {
            return _values.TryGetValue(propertyName, out object value) ? (T)value : defaultValue;
        }

        /// <summary>
        /// Stores the value and raises PropertyChanged when it differs from the one held.
        /// </summary>
        protected bool SetValue<T>(T value, T defaultValue = default, [CallerMemberName] string propertyName = null)
        {
            if (EqualityComparer<T>.Default.Equals(GetValue(defaultValue, propertyName), value))
            {
                return false;
            }
            _values[propertyName] = value;
            OnPropertyChanged(value, propertyName);
            return true;
        }
    }
}
