// Stand-in for the save system's driver interface: where and how saves are stored.
namespace TaleWorlds.SaveSystem
{
    public interface ISaveDriver
    {
        SaveResult Save(string saveName, int version, MetaData metaData, GameData gameData);

        LoadData Load(string saveName);
    }
}
