/*
 * Wraps an IWICBitmapDecoder pointer and a dependency pointer, both null from construction.
 * WicImagingFactory fills the dependency, through AssignDependencyDataObject, with the parent
 * IStorage of the ComStream the decoder was built from. Dispose() runs DestroyNative and
 * suppresses finalization.
 */
using System;
using System.Runtime.InteropServices;

namespace SeldaRex
{
    public partial class WicBitmapDecoder : IDisposable
    {
        //************************************************************
        //*                                                          *
        //*    Predefined methods, operators, and property accessors *
        //*                                                          *
        //************************************************************
        public unsafe WicBitmapDecoder()
        {
            _pIWICBitmapDecoder = null;
            _pDependencyData = null;
        }

        //************************************************************
        //*                                                          *
        //*    Methods                                               *
        //*                                                          *
        //************************************************************
        public unsafe IWICBitmapDecoder* Get_IWICBitmapDecoder()
        {
            // Raw pointer for native calls; null until assigned.
            return _pIWICBitmapDecoder;
        }

        public unsafe IntPtr NativeInterfacePtr()
        {
            // IntPtr.Zero until a decoder pointer is attached.
            return (IntPtr)_pIWICBitmapDecoder;
        }

        //************************************************************
        //*                                                          *
        //*    Data Members                                          *
        //*                                                          *
        //************************************************************
        private unsafe IWICBitmapDecoder* _pIWICBitmapDecoder;
        /// <summary>
        /// Typed as IUnknown. When the ComStream has no parent storage, the value handed in is
        /// null.
        /// </summary>
        private unsafe IUnknown* _pDependencyData;

        /// <summary>
        /// Nothing happens for disposing false.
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
