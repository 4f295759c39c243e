// Stand-in for what a save driver reads back from a save: its header and its game data.
namespace TaleWorlds.SaveSystem
{
    public class LoadData
    {
        public MetaData MetaData { get; private set; }

        public GameData GameData { get; private set; }

        public LoadData(MetaData metaData, GameData gameData)
        {
            MetaData = metaData;
            GameData = gameData;
        }
    }
}
