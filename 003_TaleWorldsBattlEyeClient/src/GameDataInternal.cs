/*
 * Carries the game's settings and Cdecl callbacks into the native Init by reference. Declaration
 * order and the marshaling attributes define the layout the native side reads.
 */
using System;
using System.Runtime.InteropServices;

namespace TaleWorlds.BattlEye.Client
{
	internal struct GameDataInternal
	{
		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		public delegate void DisconnectPeerFn(IntPtr pvPeerGUID, int nGUIDLength, [MarshalAs(UnmanagedType.LPStr)] string pstrReason);

		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		public delegate void PrintMessageFn([MarshalAs(UnmanagedType.LPStr)] string pstrMessage);

		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		public delegate void RequestRestartFn(int iReason);

		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		public delegate void SendPacketFn(IntPtr pvPacket, int nLength);

		/// <summary>
		/// Marshaled as a null-terminated ANSI string.
		/// </summary>
		[MarshalAs(UnmanagedType.LPStr)]
		public string GameVersion;

		public uint Address;

		public ushort Port;

		public PrintMessageFn PrintMessage;

		public RequestRestartFn RequestRestart;

		public SendPacketFn SendPacket;

		/// <summary>
		/// Initialize leaves this null, which marshals as a null function pointer.
		/// </summary>
		public DisconnectPeerFn DisconnectPeer;
	}
}
