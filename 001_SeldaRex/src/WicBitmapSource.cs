/*
 * Base wrapper for WIC bitmap sources. It keeps an IWICBitmapSource pointer and a dependency
 * pointer, both protected so that WicBitmap, WicBitmapScaler, WicFormatConverter and the frame
 * decoder can cast the first to their own interface. Dispose() runs DestroyNative through
 * Dispose(true) and then suppresses finalization.
 */
using System;
using System.Runtime.InteropServices;

namespace SeldaRex
{
    public partial class WicBitmapSource : IDisposable
    {
        //************************************************************
        //*                                                          *
        //*    Predefined methods, operators, and property accessors *
        //*                                                          *
        //************************************************************

        public unsafe WicBitmapSource()
        {
            _pIBitmapSource = null;
            _pDependencyData = null;
        }

        //************************************************************
        //*                                                          *
        //*    Methods                                               *
        //*                                                          *
        //************************************************************
        public unsafe IWICBitmapSource* Get_IWICBitmapSource()
        {
            // Other code reads this to hand the source to native calls, for example
            // WicFormatConverter.Initialize and Util.CreateBitmapFromWicBitmap. It is null until
            // attached.
            return _pIBitmapSource;
        }

        public unsafe IntPtr NativeInterfacePtr()
        {
            return (IntPtr)_pIBitmapSource;
        }

        //************************************************************
        //*                                                          *
        //*    Data Members                                          *
        //*                                                          *
        //************************************************************
        protected unsafe IWICBitmapSource* _pIBitmapSource;
        protected unsafe IUnknown* _pDependencyData;

        /// <summary>
        /// Each subclass overrides this, runs its own DestroyNative and then calls this one in a
        /// finally block, so this method runs last.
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
