/*
 * Declares the engine-bound sound calls. The EngineMethod attribute on each call maps it to a
 * named native function. The calls load an event file, look up an event index and set the listener
 * frame.
 */
using System.Runtime.CompilerServices;
using TaleWorlds.Library;

namespace TaleWorlds.MountAndBlade
{
	[ScriptingInterfaceBase]
	internal interface IMBSoundManager
	{
		[EngineMethod("load_event_file", false)]
		void LoadEventFile(string path, bool decompressSamples);

		[EngineMethod("get_global_index_of_event", false)]
		int GetGlobalIndexOfEvent(string eventFullName);

		[EngineMethod("set_listener_frame", false)]
		void SetListenerFrame(ref MatrixFrame frame);
	}
}
