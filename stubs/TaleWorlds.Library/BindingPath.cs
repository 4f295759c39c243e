// Stand-in for a path from one widget to another: ".." steps to the parent, a name to the child
// with that id, the parts joined by a backslash.
namespace TaleWorlds.Library
{
    public class BindingPath
    {
        public string[] Nodes { get; }

        public BindingPath(string path)
        {
            Nodes = path.Split('\\');
        }
    }
}
