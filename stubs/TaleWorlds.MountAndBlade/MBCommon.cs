// Stand-in for the engine's hash helper: folds an object's hash into a running hash.
namespace TaleWorlds.MountAndBlade
{
    public static class MBCommon
    {
        public static int Hash(int i, object o)
        {
            return unchecked(i * 397 ^ (o?.GetHashCode() ?? 0));
        }
    }
}
