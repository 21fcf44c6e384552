/*
 * Wraps an ID2D1DeviceContext pointer, which is null from construction. Its DrawBitmap overloads
 * fill in defaults and then forward to the five-argument DrawBitmap. Dispose() runs DestroyNative
 * and suppresses finalization.
 */
using System;
using System.Runtime.InteropServices;

namespace SeldaRex
{
    public partial class D2D1_DeviceContext : IDisposable
    {
        //************************************************************
        //*                                                          *
        //*               Construction / Destruction                 *                                   *
        //*                                                          *
        //************************************************************

        public unsafe D2D1_DeviceContext()
        {
            _pID2D1DeviceContext = null;
        }

        public unsafe ID2D1DeviceContext* Get_ID2D1DeviceContext()
        {
            return _pID2D1DeviceContext;
        }

        /// <summary>
        /// Passes opacity 1.0 and a null source rectangle. The destination parameter is a
        /// ValueType, so a D2D_RectF arrives boxed.
        /// </summary>
        public void DrawBitmap(D2D_Bitmap bitmap, ValueType destinationRectangle, Int32 interpolationMode)
        {
            DrawBitmap(bitmap, destinationRectangle, 1.0f, null, interpolationMode);
        }

        public void DrawBitmap(D2D_Bitmap bitmap, ValueType destinationRectangle)
        {
            // These overloads default the interpolation mode to 5, whereas D2D_RenderTarget's
            // matching overloads pass 1. The same call can therefore draw differently on the two
            // classes.
            DrawBitmap(bitmap, destinationRectangle, 1.0f, null, 5);
        }

        public void DrawBitmap(D2D_Bitmap bitmap, ValueType destinationRectangle, float opacity)
        {
            DrawBitmap(bitmap, destinationRectangle, opacity, null, 5);
        }

        //************************************************************
        //*                                                          *
        //*    Data Members                                          *
        //*                                                          *
        //************************************************************
        private unsafe ID2D1DeviceContext* _pID2D1DeviceContext;

        /// <summary>
        /// Nothing is released here when disposing is false; only the true branch reaches
        /// DestroyNative.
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
