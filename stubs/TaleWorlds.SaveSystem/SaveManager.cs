// Stand-in for the save system's entry point (002 takes the save system's assembly from it).
namespace TaleWorlds.SaveSystem
{
    public static class SaveManager
    {
    }
}
