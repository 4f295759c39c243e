// Stand-in for the engine's file access through platform paths: files on disk under the folder
// each path kind stands for (see PlatformFilePath.cs).
using System.IO;

namespace TaleWorlds.Library
{
    public static class FileHelper
    {
        /// <summary>
        /// Creates the file's folder when missing, then writes the file anew.
        /// </summary>
        public static void SaveFile(PlatformFilePath path, byte[] data)
        {
            string fullPath = GetFileFullPath(path);
            Directory.CreateDirectory(Path.GetDirectoryName(fullPath));
            File.WriteAllBytes(fullPath, data);
        }

        public static bool FileExists(PlatformFilePath path)
        {
            return File.Exists(GetFileFullPath(path));
        }

        public static byte[] GetFileContent(PlatformFilePath path)
        {
            return File.ReadAllBytes(GetFileFullPath(path));
        }

        public static void DeleteFile(PlatformFilePath path)
        {
            File.Delete(GetFileFullPath(path));
        }

        /// <summary>
        /// The files of the folder that match the pattern; none when the folder does not exist.
        /// </summary>
        public static PlatformFilePath[] GetFiles(PlatformDirectoryPath path, string searchPattern)
        {
            string folder = path.GetFullPath();
            if (!Directory.Exists(folder))
            {
                return new PlatformFilePath[0];
            }
            string[] files = Directory.GetFiles(folder, searchPattern);
            PlatformFilePath[] result = new PlatformFilePath[files.Length];
            for (int i = 0; i < files.Length; i++)
            {
                result[i] = new PlatformFilePath(path, Path.GetFileName(files[i]));
            }
            return result;
        }

        public static string GetFileFullPath(PlatformFilePath path)
        {
            return Path.Combine(path.FolderPath.GetFullPath(), path.FileName);
        }
    }
}
