// Stand-in for the engine's platform file paths: a folder of a given kind (user data, ...) and a
// file in it.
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
