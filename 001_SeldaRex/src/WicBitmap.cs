/*
 * Wraps an IWICBitmap on top of WicBitmapSource. The pointer is stored in the base as an
 * IWICBitmapSource and cast back by Get_IWICBitmap. Disposal runs this class's empty DestroyNative
 * first, then the base's Dispose.
 */
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

namespace SeldaRex
{
    public class WicBitmap : WicBitmapSource
    {
        //************************************************************
        //*                                                          *
        //*    Predefined methods, operators, and property accessors *
        //*                                                          *
        //************************************************************
        public WicBitmap()
        {
        }

        /// <summary>
        /// Private, so it does not replace the base's DestroyNative; the base's Dispose still calls
        /// its own.
        /// </summary>
        private void DestroyNative()
        {
        }

        //************************************************************
        //*                                                          *
        //*    Methods                                               *
        //*                                                          *
        //************************************************************

        public unsafe void Attach(IWICBitmap* pIWICBitmap)
        {
            // The upward cast is what lets one protected base field serve every WIC source
            // subclass.
            base.Attach((IWICBitmapSource*)pIWICBitmap);
        }

        // The reason I did not use overriding here with a diffrent return type, 
        // is that it causes problems since the base class returns
        // a pointer to the base class and the compiler gets confused.
        public unsafe IWICBitmap* Get_IWICBitmap()
        {
            // Reads the protected base field directly. The result is only an IWICBitmap when the
            // object was attached through this class's Attach, and it is null before any attach.
            return (IWICBitmap*)_pIBitmapSource;
        }

        //************************************************************
        //*                                                          *
        //*                Private / Protected Methods               *
        //*                                                          *
        //************************************************************

        //************************************************************
        //*                                                          *
        //*    Data Members                                          *
        //*                                                          *
        //************************************************************

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // DestroyNative here does nothing, but the try/finally still guarantees
            // base.Dispose(true) runs if it ever throws. With disposing false, control goes
            // straight to the base.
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
