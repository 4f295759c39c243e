// Stand-in for the engine's platform file paths: a folder of the user's data and a file in it.
using System;

namespace TaleWorlds.Library
{
    public enum PlatformFileType
    {
        User
    }

    public struct PlatformDirectoryPath
    {
        public string Path;

        public PlatformDirectoryPath(PlatformFileType type, string path)
        {
            Path = path;
        }

        /// <summary>
        /// The folder on disk, under Documents/Game/ in the user's home folder ($HOME).
        /// </summary>
        public string GetFullPath()
        {
            return System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "Documents", "Game", Path);
        }
    }

    public struct PlatformFilePath
    {
        public PlatformDirectoryPath FolderPath;

        public string FileName;

        public PlatformFilePath(PlatformDirectoryPath folderPath, string fileName)
        {
            FolderPath = folderPath;
            FileName = fileName;
        }
    }
}
