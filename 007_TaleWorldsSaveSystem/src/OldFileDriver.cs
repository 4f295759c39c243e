/*
 * Stores each save as one .sav file in the user's Game Saves folder, with a serialized MetaData
 * header followed directly by the raw GameData bytes. Save writes that layout and Load splits it
 * apart again. Listing, existence checks and deletion go to a new FileDriver on each call.
 */
using System.IO;
using TaleWorlds.Library;

namespace TaleWorlds.SaveSystem;

public class OldFileDriver : ISaveDriver
{
	private const string SaveDirectoryName = "Game Saves";

	private static PlatformDirectoryPath SavePath
	{
		get
		{
			return new PlatformDirectoryPath(PlatformFileType.User, "Game Saves/");
		}
	}

	private PlatformFilePath GetSaveFilePath(string fileName)
	{
		return new PlatformFilePath(SavePath, fileName);
	}

	public SaveResult Save(string saveName, int version, MetaData metaData, GameData gameData)
	{
		PlatformFilePath saveFilePath = GetSaveFilePath(saveName + ".sav");
		byte[] data = gameData.GetData();
		// Reserves room for the game data plus 16384 bytes of headroom for the header; the stream
		// can still grow beyond that.
		MemoryStream memoryStream = new MemoryStream(data.Length + 16384);
		// This changes the caller's MetaData, so the version is stored in the header. For example,
		// version 3 is stored as "3".
		metaData.Add("Version", version.ToString());
		metaData.Serialize(memoryStream);
		memoryStream.Write(data, 0, data.Length);
		byte[] bytes = memoryStream.ToArray();
		FileHelper.SaveFile(saveFilePath, bytes);
		memoryStream.Dispose();
		return SaveResult.Success;
	}

	public MetaData LoadMetaData(string saveName)
	{
		PlatformFilePath saveFilePath = GetSaveFilePath(saveName + ".sav");
		if (FileHelper.FileExists(saveFilePath))
		{
			using MemoryStream memoryStream = new MemoryStream(FileHelper.GetFileContent(saveFilePath));
			// Reads only the header and ignores the game data bytes that follow it.
			return MetaData.Deserialize(memoryStream);
		}
		Debug.Print("No save files exist.");
		return null;
	}

	public LoadData Load(string saveName)
	{
		PlatformFilePath saveFilePath = GetSaveFilePath(saveName + ".sav");
		if (FileHelper.FileExists(saveFilePath))
		{
			MemoryStream memoryStream = new MemoryStream(FileHelper.GetFileContent(saveFilePath));
			MetaData metaData = MetaData.Deserialize(memoryStream);
			// Relies on Deserialize leaving Position just past the header; every remaining byte is
			// game data.
			byte[] gameDataBytes = new byte[memoryStream.Length - memoryStream.Position];
			memoryStream.Read(gameDataBytes, 0, gameDataBytes.Length);
			memoryStream.Dispose();
			GameData gameData = GameData.CreateFrom(gameDataBytes);
			return new LoadData(metaData, gameData);
		}
		Debug.Print("No save files exist.");
		return null;
	}

	public SaveGameFileInfo[] GetSaveGameFileInfos()
	{
		return new FileDriver().GetSaveGameFileInfos();
	}

	public string[] GetSaveGameFileNames()
	{
		return new FileDriver().GetSaveGameFileNames();
	}

	public bool Delete(string saveName)
	{
		new FileDriver().Delete(saveName);
		// Returns true without looking at what FileDriver.Delete reports.
		return true;
	}

	public bool IsSaveGameFileExists(string saveName)
	{
		return new FileDriver().IsSaveGameFileExists(saveName);
	}
}
