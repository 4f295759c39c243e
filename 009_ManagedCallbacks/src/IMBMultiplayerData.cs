using TaleWorlds.Library;

namespace TaleWorlds.MountAndBlade
{
	/// <summary>
	/// The engine's multiplayer data functions; none are exposed yet.
	/// </summary>
	[ScriptingInterfaceBase]
	internal interface IMBMultiplayerData
	{
	}
}
