/*
 * Holds one native IStorage pointer, which is null from construction until Assign stores one. It
 * exposes the pointer raw or as an IntPtr. Dispose() runs DestroyNative and suppresses
 * finalization; Dispose(false) does nothing.
 */
using System;
using System.Runtime.InteropServices;

namespace SeldaRex
{
    public partial class ComStorage : IDisposable
    {
        private unsafe IStorage* _pStorage;

        public unsafe ComStorage()
        {
            _pStorage = null;
        }

        public unsafe IStorage* Get_IStorage()
        {
            return _pStorage;
        }

        public unsafe IntPtr NativeInterfacePtr()
        {
            return (IntPtr)_pStorage;
        }

        /// <summary>
        /// The IntPtr is reinterpreted as IStorage* with no type check, so it must point at an
        /// IStorage.
        /// </summary>
        public unsafe void AssignNativeInterfacePtr(IntPtr interface_RawPtr)
        {
            Assign((IStorage*)interface_RawPtr);
        }

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                DestroyNative();
            }
        }
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
