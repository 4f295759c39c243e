// Stand-in for the outcome of a save.
namespace TaleWorlds.SaveSystem
{
    public enum SaveResult
    {
        Success
    }
}
