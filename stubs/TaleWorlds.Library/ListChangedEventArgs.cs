// Stand-in for the library's list change event of a bound list.
namespace TaleWorlds.Library
{
    public enum ListChangedType
    {
        Reset,
        Sorted,
        ItemAdded,
        ItemBeforeDeleted,
        ItemDeleted,
        ItemChanged
    }

    public delegate void ListChangedEventHandler(object sender, ListChangedEventArgs e);

    public class ListChangedEventArgs
    {
        public ListChangedType ListChangedType { get; }

        public int NewIndex { get; }

        public ListChangedEventArgs(ListChangedType listChangedType, int newIndex)
        {
            ListChangedType = listChangedType;
            NewIndex = newIndex;
        }
    }
}
