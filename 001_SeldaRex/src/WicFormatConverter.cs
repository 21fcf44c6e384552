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

        /// <summary>
        /// Private, so the call in Dispose binds here rather than to the base.
        /// </summary>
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
            // IWICFormatConverter derives from IWICBitmapSource, so this upcast is valid.
            base.Attach((IWICBitmapSource*)pIWICFormatConverter);
        }

        public unsafe IWICFormatConverter* Get_IWICFormatConverter()
        {
            // Valid only if the source was attached as a format converter.
            return (IWICFormatConverter*)_pIBitmapSource;
        }
        
        [return: MarshalAs(UnmanagedType.U1)]
        public bool Initialize(WicBitmapSource wicBitmapSource, UInt32 width, UInt32 height)
        {
            return false;
        }

        //************************************************************
        //*                                                          *
        //*    Data Members                                          *
        //*                                                          *
        //************************************************************

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    DestroyNative();
                }
                finally
                {
                    // Reached even if DestroyNative throws, so base cleanup always runs.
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
