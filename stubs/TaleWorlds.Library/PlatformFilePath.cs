// Stand-in for the engine's platform file paths: a folder of a given kind (user data, ...) and a
// file in it.
using System;

namespace TaleWorlds.Library
{
    public enum PlatformFileType
    {
        User,
        Application,
        Temporary
    }

    public struct PlatformDirectoryPath
    {
        public PlatformFileType Type;

        public string Path;

        public PlatformDirectoryPath(PlatformFileType type, string path)
        {
            Type = type;
            Path = path;
        }

        /// <summary>
        /// The folder on disk: a User path lies under Documents/Game/ in the user's home folder
        /// ($HOME), an Application path under the game folder, a Temporary one under the system's
        /// temporary folder.
        /// </summary>
        public string GetFullPath()
        {
            string root;
            if (Type == PlatformFileType.User)
            {
                root = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "Documents", "Game");
            }
            else if (Type == PlatformFileType.Application)
            {
                root = BasePath.Name;
            }
            else
            {
                root = System.IO.Path.GetTempPath();
            }
            return System.IO.Path.Combine(root, Path);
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
