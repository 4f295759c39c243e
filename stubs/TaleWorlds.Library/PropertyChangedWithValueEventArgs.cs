// Stand-in for the library's property change event that carries the new value.
namespace TaleWorlds.Library
{
    public delegate void PropertyChangedWithValueEventHandler(object sender, PropertyChangedWithValueEventArgs e);

    public class PropertyChangedWithValueEventArgs
    {
        public string PropertyName { get; }

        public object Value { get; }

        public PropertyChangedWithValueEventArgs(string propertyName, object value)
        {
            PropertyName = propertyName;
            Value = value;
        }
    }
}
