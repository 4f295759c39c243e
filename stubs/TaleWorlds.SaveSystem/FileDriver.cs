// Stand-in for the save system's current file driver, as far as the old driver hands work to it:
// the saves are the .sav files of the user's "Game Saves" folder, each starting with its header.
using System.Collections.Generic;
using System.IO;
using TaleWorlds.Library;

namespace TaleWorlds.SaveSystem
{
    public class FileDriver
    {
        private const string Extension = ".sav";

        private static readonly PlatformDirectoryPath SavePath = new PlatformDirectoryPath(PlatformFileType.User, "Game Saves/");

        public SaveGameFileInfo[] GetSaveGameFileInfos()
        {
            List<SaveGameFileInfo> infos = new List<SaveGameFileInfo>();
            foreach (string name in GetSaveGameFileNames())
            {
                using MemoryStream stream = new MemoryStream(FileHelper.GetFileContent(GetSaveFilePath(name)));
                infos.Add(new SaveGameFileInfo { Name = name, MetaData = MetaData.Deserialize(stream) });
            }
            return infos.ToArray();
        }

        /// <summary>
        /// The names without the extension, in ordinal order.
        /// </summary>
        public string[] GetSaveGameFileNames()
        {
            List<string> names = new List<string>();
            foreach (PlatformFilePath file in FileHelper.GetFiles(SavePath, "*" + Extension))
            {
                names.Add(Path.GetFileNameWithoutExtension(file.FileName));
            }
            names.Sort(System.StringComparer.Ordinal);
            return names.ToArray();
        }

        public void Delete(string saveName)
        {
            FileHelper.DeleteFile(GetSaveFilePath(saveName));
        }

        public bool IsSaveGameFileExists(string saveName)
        {
            return FileHelper.FileExists(GetSaveFilePath(saveName));
        }

        private static PlatformFilePath GetSaveFilePath(string saveName)
        {
            return new PlatformFilePath(SavePath, saveName + Extension);
        }
    }
}
