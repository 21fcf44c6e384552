/*
 * Wraps a native IStream pointer together with the IStorage it came from; both are null until
 * assigned. WicImagingFactory reads both when it builds a decoder from a ComStream. Disposing with
 * true runs DestroyNative, which calls Clear.
 */
using System;
using System.Runtime.InteropServices;

namespace SeldaRex
{
    public partial class ComStream : IDisposable
    {
        private unsafe IStream* _pStream;
        /// <summary>
        /// Returned by Get_ParentIStorage. WicImagingFactory passes it to a decoder as that
        /// decoder's dependency object, and it stays null for a stream that was never given a
        /// parent.
        /// </summary>
        private unsafe IStorage* _pParentStorage;

        public unsafe ComStream()
        {
            _pStream = null;
            _pParentStorage = null;
        }

        private void DestroyNative()
        {
            Clear();
        }

        public unsafe IStream* Get_IStream()
        {
            return _pStream;
        }
        public unsafe IStorage* Get_ParentIStorage()
        {
            return _pParentStorage;
        }

        public unsafe IntPtr NativeInterfacePtr()
        {
            return (IntPtr)_pStream;
        }

        public unsafe void AssignNativeInterfacePtr(IntPtr interface_NativePtr)

        {
            Assign((IStream*)interface_NativePtr);
        }
        public unsafe void AssignNativeParenteIStoragePtr(IntPtr interface_NativePtr)
        {
            AssignParentStorage((IStorage*)interface_NativePtr);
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
