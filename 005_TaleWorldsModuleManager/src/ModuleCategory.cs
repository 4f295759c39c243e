/*
 * Defines four module categories: singleplayer, multiplayer, optional multiplayer and server.
 */
namespace TaleWorlds.ModuleManager
{
	public enum ModuleCategory
	{
		Singleplayer,
		Multiplayer,
		MultiplayerOptional,
		Server
	}
}
