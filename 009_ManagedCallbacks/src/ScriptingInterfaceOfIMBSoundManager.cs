/*
 * Wraps three sound-manager operations as calls through static unmanaged function-pointer
 * delegates. String arguments are encoded as zero-terminated UTF-8 in the shared StringBuffer0
 * before the call, while the listener frame is passed by reference unchanged. Each call fields
 * must be set before its wrapper runs, or the call throws NullReferenceException.
 */
using System.Runtime.InteropServices;
using System.Security;
using TaleWorlds.DotNet;
using TaleWorlds.Library;

namespace ManagedCallbacks
{
    internal class ScriptingInterfaceOfIMBSoundManager : TaleWorlds.MountAndBlade.IMBSoundManager
    {
        [UnmanagedFunctionPointer(
            callingConvention: CallingConvention.StdCall,
            CharSet = CharSet.Ansi
        )]
        [SuppressUnmanagedCodeSecurity]
        [MonoNativeFunctionWrapper]
        public delegate void LoadEventFileDelegate(
            byte[] path,
            [MarshalAs(UnmanagedType.U1)] bool decompressSamples
        );

        /// <summary>
        /// Invoked by LoadEventFile. Like the other call_ fields, it is static, so every instance
        /// shares one target.
        /// </summary>
        public static LoadEventFileDelegate call_LoadEventFileDelegate;

        [UnmanagedFunctionPointer(
            callingConvention: CallingConvention.StdCall,
            CharSet = CharSet.Ansi
        )]
        [SuppressUnmanagedCodeSecurity]
        [MonoNativeFunctionWrapper]
        public delegate int GetGlobalIndexOfEventDelegate(byte[] eventFullName);

        public static GetGlobalIndexOfEventDelegate call_GetGlobalIndexOfEventDelegate;

        [UnmanagedFunctionPointer(
            callingConvention: CallingConvention.StdCall,
            CharSet = CharSet.Ansi
        )]
        [SuppressUnmanagedCodeSecurity]
        [MonoNativeFunctionWrapper]
        public delegate void SetListenerFrameDelegate(ref MatrixFrame frame);

        public static SetListenerFrameDelegate call_SetListenerFrameDelegate;

        /// <summary>
        /// Used by both string-taking methods to encode into a byte buffer without allocating a new
        /// array.
        /// </summary>
        private static readonly System.Text.Encoding _utf8 = System.Text.Encoding.UTF8;

        public void LoadEventFile(string path, bool decompressSamples)
        {
            byte[] array = null;
            if (path != null)
            {
                array = CallbackStringBufferManager.StringBuffer0;
                // The byte count, not path.Length, sets the terminator position: "é" is one char
                // but two UTF-8 bytes, so the zero goes at index 2.
                int bytes = _utf8.GetBytes(path, 0, path.Length, array, 0);
                // The zero byte ends the string for the native side, since the buffer may still
                // hold bytes from an earlier, longer string.
                array[bytes] = 0;
            }
            // A null path is passed on as a null array.
            call_LoadEventFileDelegate(array, decompressSamples);
        }

        public int GetGlobalIndexOfEvent(string eventFullName)
        {
            byte[] array = null;
            if (eventFullName != null)
            {
                // This reuses the same StringBuffer0 as LoadEventFile.
                array = CallbackStringBufferManager.StringBuffer0;
                int bytes = _utf8.GetBytes(eventFullName, 0, eventFullName.Length, array, 0);
                array[bytes] = 0;
            }
            return call_GetGlobalIndexOfEventDelegate(array);
        }

        public void SetListenerFrame(ref MatrixFrame frame)
        {
            // The frame is passed by reference, so it is not copied into a new buffer.
            call_SetListenerFrameDelegate(ref frame);
        }
    }
}
