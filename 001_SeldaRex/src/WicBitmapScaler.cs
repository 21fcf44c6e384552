/*
 * Wraps an IWICBitmapScaler on top of WicBitmapSource, storing its pointer in the base field as an
 * IWICBitmapSource and casting it back on request. Disposal chains its empty DestroyNative to the
 * base.
 */
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;


namespace SeldaRex
{
    public class WicBitmapScaler : WicBitmapSource
    {
        //************************************************************
        //*                                                          *
        //*    Predefined methods, operators, and property accessors *
        //*                                                          *
        //************************************************************
        public WicBitmapScaler()
        {
        }

        /// <summary>
        /// Private and empty, so it does not stand in for the base's DestroyNative.
        /// </summary>
        private void DestroyNative()
        {
        }

        //************************************************************
        //*                                                          *
        //*    Methods                                               *
        //*                                                          *
        //************************************************************

        public unsafe void Attach(IWICBitmapScaler* pIWICBitmapScaler)
        {
            // Stored through the base's Attach so that code taking a WicBitmapSource, such as
            // WicFormatConverter.Initialize, can consume the scaler.
            base.Attach((IWICBitmapSource*)pIWICBitmapScaler);
        }

        public unsafe IWICBitmapScaler* Get_IWICBitmapScaler()
        {
            // Correct only if the stored pointer was attached through this class; null before any
            // attach.
            return (IWICBitmapScaler*)_pIBitmapSource;
        }

        //************************************************************
        //*                                                          *
        //*    Data Members                                          *
        //*                                                          *
        //************************************************************

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // The finally makes base.Dispose(true) run even if DestroyNative throws. With
            // disposing false, only the base runs.
            if (disposing)
            {
                try
                {
                    DestroyNative();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }
    }
}
