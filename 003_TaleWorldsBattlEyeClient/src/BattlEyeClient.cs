/*
 * Wraps a native client library behind static methods. Initialize fills a game-data struct with
 * settings and three managed callbacks, passes it to the native Init, and receives a struct of
 * native function pointers back. Exit, Run, Command and OnReceivePacket call through those
 * pointers only while _initialized is set. Native code calls back into the Internal methods, which
 * forward to the stored callback manager, so the manager stays set for as long as initialization
 * holds.
 */
using System;
using System.Runtime.InteropServices;

namespace TaleWorlds.BattlEye.Client
{
	public static class BattlEyeClient
	{
		/// <summary>
		/// Set only by a successful Initialize and cleared by Exit; every call through the returned
		/// function pointers checks it first.
		/// </summary>
		private static bool _initialized;
		private const int IntegrationVersion = 4;
		private static IBattlEyeClientCallbackManager _battlEyeClientCallbackManager;
		private static GameDataInternal _gameDataInternal;
		/// <summary>
		/// Receives the function pointers written by the native Init through the out parameter.
		/// </summary>
		private static BattlEyeDataInternal _battlEyeDataInternal;

		[DllImport("BEClient_x64.dll", EntryPoint = "Init", CallingConvention = CallingConvention.Cdecl)]
		internal static extern bool InitializeInternalAsWindows(int integrationVersion, ref GameDataInternal gameData, out BattlEyeDataInternal battlEyeData);

		public static bool Initialize(string gameVersion, uint address, ushort port, IBattlEyeClientCallbackManager battlEyeClientCallbackManager)
		{
			// A second call while already initialized changes nothing and returns false.
			if (!_initialized)
			{
				bool initSucceeded = false;
				_gameDataInternal = default(GameDataInternal);
				_battlEyeDataInternal = default(BattlEyeDataInternal);
				_gameDataInternal.GameVersion = gameVersion;
				_gameDataInternal.Address = address;
				_gameDataInternal.Port = port;
				// Keeping these delegates in a static field holds references to them, so the
				// garbage collector cannot reclaim them while native code holds their function
				// pointers.
				_gameDataInternal.PrintMessage = PrintMessageInternal;
				_gameDataInternal.RequestRestart = RequestRestartInternal;
				_gameDataInternal.SendPacket = SendPacketInternal;
				_gameDataInternal.DisconnectPeer = null;
				_battlEyeClientCallbackManager = battlEyeClientCallbackManager;
				// On other platforms initSucceeded stays false and the method returns false.
				if (System.Runtime.InteropServices.RuntimeInformation.IsOSPlatform(OSPlatform.Windows))
				{
					initSucceeded = InitializeInternalAsWindows(IntegrationVersion, ref _gameDataInternal, out _battlEyeDataInternal);
				}
				if (initSucceeded)
				{
					_initialized = true;
					return true;
				}
				// Cleared on failure so no manager is held while uninitialized.
				_battlEyeClientCallbackManager = null;
			}
			return false;
		}

		private static void PrintMessageInternal(string message)
		{
			_battlEyeClientCallbackManager.PrintMessage(message);
		}

		private static void RequestRestartInternal(int reason)
		{
			_battlEyeClientCallbackManager.RequestRestart(reason);
		}

		private static void SendPacketInternal(IntPtr packet, int length)
		{
			// Copies length bytes from native memory so the manager gets a managed array
			// independent of the native buffer.
			byte[] packetData = new byte[length];
			Marshal.Copy(packet, packetData, 0, length);
			_battlEyeClientCallbackManager.SendPacket(packetData);
		}

		public static void Exit()
		{
			if (_initialized)
			{
				_battlEyeDataInternal.pfnExit();
				_initialized = false;
			}
		}

		public static void Run()
		{
			if (_initialized)
			{
				_battlEyeDataInternal.pfnRun();
			}
		}

		public static void Command(string command)
		{
			if (_initialized)
			{
				_battlEyeDataInternal.pfnCommand(command);
			}
		}

		public static void OnReceivePacket(byte[] packet)
		{
			if (_initialized)
			{
				// Pinned so the garbage collector cannot move the array while native code reads it
				// through the raw address.
				GCHandle gCHandle = GCHandle.Alloc(packet, GCHandleType.Pinned);
				IntPtr addrOfPinnedObject = gCHandle.AddrOfPinnedObject();
				_battlEyeDataInternal.pfnOnReceivePacket(addrOfPinnedObject, packet.Length);
				gCHandle.Free();
			}
		}
	}
}
