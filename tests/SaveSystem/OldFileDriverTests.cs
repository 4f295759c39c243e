/*
 * Takes the file save driver through a whole save cycle in a temporary user folder. It saves bytes
 * with metadata, finds the .sav file under the user's Documents folder, lists it, reads its
 * metadata and bytes back, then deletes it and sees every lookup report it gone. HOME is replaced
 * for the test and restored in finally, so saves from other runs can't be found.
 */
using System;
using System.IO;
using TaleWorlds.SaveSystem;
using Xunit;

namespace Tests.SaveSystem
{
    public class OldFileDriverTests
    {
        [Fact]
        public void SavesListsLoadsAndDeletesInTheUsersSaveFolder()
        {
            string home = Environment.GetEnvironmentVariable("HOME");
            string user = Directory.CreateTempSubdirectory().FullName;
            Environment.SetEnvironmentVariable("HOME", user);
            try
            {
                OldFileDriver driver = new OldFileDriver();
                MetaData metaData = new MetaData { { "Name", "first" } };
                byte[] data = { 1, 2, 3, 250 };

                // The version argument, 7, comes back in the metadata as a string under Version,
                // next to the caller's own Name entry.
                Assert.Equal(SaveResult.Success, driver.Save("first", 7, metaData, GameData.CreateFrom(data)));

                Assert.True(File.Exists(Path.Combine(user, "Documents", "Game", "Game Saves", "first.sav")));
                Assert.Equal(new[] { "first" }, driver.GetSaveGameFileNames());
                SaveGameFileInfo info = Assert.Single(driver.GetSaveGameFileInfos());
                Assert.Equal("first", info.Name);
                Assert.Equal("7", info.MetaData["Version"]);
                Assert.Equal("first", driver.LoadMetaData("first")["Name"]);
                LoadData loaded = driver.Load("first");
                Assert.Equal("7", loaded.MetaData["Version"]);
                Assert.Equal(data, loaded.GameData.GetData());
                Assert.True(driver.IsSaveGameFileExists("first"));

                Assert.True(driver.Delete("first"));

                Assert.False(driver.IsSaveGameFileExists("first"));
                Assert.Empty(driver.GetSaveGameFileNames());
                Assert.Null(driver.Load("first"));
                Assert.Null(driver.LoadMetaData("first"));
            }
            finally
            {
                Environment.SetEnvironmentVariable("HOME", home);
            }
        }
    }
}
