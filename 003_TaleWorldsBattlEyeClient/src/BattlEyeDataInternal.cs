/*
 * Mirrors the struct that the native Init fills in: Cdecl function pointers, marshaled as
 * delegates, through which the managed side drives the native client. The struct is marshaled
 * field by field in declaration order, so reordering fields would break the layout the native code
 * writes.
 */
using System;
using System.Runtime.InteropServices;

namespace TaleWorlds.BattlEye.Client
{
	internal struct BattlEyeDataInternal
	{
		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		public delegate void AddPeerFn(IntPtr pvPeerGUID, int nGUIDLength);

		/// <summary>
		/// The command string is marshaled as a null-terminated ANSI string.
		/// </summary>
		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		public delegate void CommandFn([MarshalAs(UnmanagedType.LPStr)] string pstrCommand);

		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		public delegate bool ExitFn();

		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		public delegate void OnReceiveAuthTicketFn(IntPtr pvTicket, int nTicketLength);

		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		public delegate void OnReceivePacketFn(IntPtr pvPacket, int nLength);

		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		public delegate void RemovePeerFn(IntPtr pvPeerGUID, int nGUIDLength);

		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		public delegate void RunFn();

		/// <summary>
		/// BattlEyeClient calls only pfnExit, pfnRun, pfnCommand and pfnOnReceivePacket.
		/// </summary>
		public ExitFn pfnExit;

		public RunFn pfnRun;

		public CommandFn pfnCommand;

		public OnReceivePacketFn pfnOnReceivePacket;

		public OnReceiveAuthTicketFn pfnOnReceiveAuthTicket;

		public AddPeerFn pfnAddPeer;

		public RemovePeerFn pfnRemovePeer;
	}
}
