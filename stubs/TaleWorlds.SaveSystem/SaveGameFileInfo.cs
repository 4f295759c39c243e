// Stand-in for one save as the save list shows it: its name and header.
namespace TaleWorlds.SaveSystem
{
    public class SaveGameFileInfo
    {
        public string Name;

        public MetaData MetaData;
    }
}
