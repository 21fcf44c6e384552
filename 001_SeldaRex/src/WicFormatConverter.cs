/*
 * Wraps an IWICFormatConverter on top of WicBitmapSource and prepares it from another source. The
 * one-argument Initialize throws on failure, while the three-argument one reports failure as
 * false, so callers choose between an exception and a check. Because the converter is itself a
 * WicBitmapSource, the prepared result can be passed on, for example to
 * Util.CreateBitmapFromWicBitmap.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

namespace SeldaRex
{
    public class WicFormatConverter : WicBitmapSource
    {
        //************************************************************
        //*                                                          *
        //*    Predefined methods, operators, and property accessors *
        //*                                                          *
        //************************************************************
        public WicFormatConverter()
        {
        }

        private void DestroyNative()
        {
        }

        //************************************************************
        //*                                                          *
        //*    Methods                                               *
        //*                                                          *
        //************************************************************
        public unsafe void Attach(IWICFormatConverter* pIWICFormatConverter)
        {
            base.Attach((IWICBitmapSource*)pIWICFormatConverter);
        }

        public unsafe IWICFormatConverter* Get_IWICFormatConverter()
        {
            return (IWICFormatConverter*)_pIBitmapSource;
        }
        
        /// <summary>
        /// Converts the source to the 32-bit premultiplied BGRA that Direct2D takes.
        /// </summary>
        public unsafe void Initialize(WicBitmapSource wicBitmapSource)
        {
            // Passes 0 for both dimensions. A negative HRESULT throws ComException with the
            // message "hr=<code>, Initialize". A null wicBitmapSource throws
            // NullReferenceException before any native call.
            Util.Check(Get_IWICFormatConverter()->Initialize(wicBitmapSource.Get_IWICBitmapSource(), 0, 0), "Initialize");
        }

        /// <summary>
        /// Converts the source and scales it to width by height; false when that fails.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool Initialize(WicBitmapSource wicBitmapSource, UInt32 width, UInt32 height)
        {
            // Any HRESULT of zero or more counts as success, including positive success codes.
            // Nothing is thrown on failure, so the converter may be left unprepared and the caller
            // must check the result.
            return Get_IWICFormatConverter()->Initialize(wicBitmapSource.Get_IWICBitmapSource(), width, height) >= 0;
        }

        //************************************************************
        //*                                                          *
        //*    Data Members                                          *
        //*                                                          *
        //************************************************************

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // base.Dispose(true) is in finally so it runs even if DestroyNative throws.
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
