/*
 * Wraps an IWICMetadataQueryReader pointer plus a second COM pointer held beside it; both are null
 * from construction. WicBitmapFrameDecode.GetMedataDataQueryReader builds one of these and passes
 * the frame's own pointer as the second argument to Attach. Dispose() runs DestroyNative and
 * suppresses finalization.
 */
using System;
using System.Runtime.InteropServices;

namespace SeldaRex
{
    public partial class WICMetadataQueryReader : IDisposable
    {
        //************************************************************
        //*                                                          *
        //*    Predefined methods, operators, and property accessors *
        //*                                                          *
        //************************************************************

        public unsafe WICMetadataQueryReader()
        {
            _pIWICMetadataQueryReader = null;
            _pDependencyData = null;
        }

        //************************************************************
        //*                                                          *
        //*    Methods                                               *
        //*                                                          *
        //************************************************************
        public unsafe IWICMetadataQueryReader* Get_IWICMetadataQueryReader()
        {
            return _pIWICMetadataQueryReader;
        }

        public unsafe IntPtr NativeInterfacePtr()
        {
            // IntPtr.Zero until a reader has been attached.
            return (IntPtr)_pIWICMetadataQueryReader;
        }

        //************************************************************
        //*                                                          *
        //*    Data Members                                          *
        //*                                                          *
        //************************************************************
        private unsafe IWICMetadataQueryReader* _pIWICMetadataQueryReader;
        /// <summary>
        /// Typed only as IUnknown, so it can hold whatever object the reader is paired with. The
        /// frame decoder supplies its own bitmap-source pointer for this role.
        /// </summary>
        private unsafe IUnknown* _pDependencyData;


        /// <summary>
        /// Only the disposing branch does any work; this method has no release path for disposing
        /// false.
        /// </summary>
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
