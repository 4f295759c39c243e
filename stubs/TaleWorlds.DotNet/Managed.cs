// Stand-in for the engine's managed side of returned strings: a native call that answers with a
// string leaves it here and returns 1.
namespace TaleWorlds.DotNet
{
    public static class Managed
    {
        public static string ReturnValueFromEngine { get; set; }
    }
}
