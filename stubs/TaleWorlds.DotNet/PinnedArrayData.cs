// Stand-in for the engine's array pinning: holds a managed array in place while native code reads
// or writes it through Pointer.
using System;
using System.Runtime.InteropServices;

namespace TaleWorlds.DotNet
{
    public struct PinnedArrayData<T>
    {
        private GCHandle _handle;

        public IntPtr Pointer { get; private set; }

        public PinnedArrayData(T[] array, bool manualPinning = false)
        {
            _handle = default(GCHandle);
            Pointer = IntPtr.Zero;
            if (array != null)
            {
                _handle = GCHandle.Alloc(array, GCHandleType.Pinned);
                Pointer = _handle.AddrOfPinnedObject();
            }
        }

        public void Dispose()
        {
            if (_handle.IsAllocated)
            {
                _handle.Free();
            }
            Pointer = IntPtr.Zero;
        }
    }
}
