// Stand-in for a save's game data: the saved objects as one block of bytes.
namespace TaleWorlds.SaveSystem
{
    public class GameData
    {
        private readonly byte[] _data;

        private GameData(byte[] data)
        {
            _data = data;
        }

        public byte[] GetData()
        {
            return _data;
        }

        public static GameData CreateFrom(byte[] data)
        {
            return new GameData(data);
        }
    }
}
