/*
 * Base wrapper for Direct2D render targets. It keeps one ID2D1RenderTarget pointer, null from
 * construction, which derived classes such as D2D1_BitmapRenderTarget read back and cast to their
 * own interface. Its DrawBitmap overloads fill in opacity 1.0, a null source rectangle and
 * interpolation mode 1 before calling the five-argument DrawBitmap.
 */
using System;
using System.Runtime.InteropServices;

namespace SeldaRex
{
    public partial class D2D_RenderTarget : IDisposable
    {
        //************************************************************
        //*                                                          *
        //*               Construction / Destruction                 *                                   *
        //*                                                          *
        //************************************************************

        public unsafe D2D_RenderTarget()
        {
            _pID2D1RenderTarget = null;
        }

        //************************************************************
        //*                                                          *
        //*               Public Methods                             *
        //*                                                          *
        //************************************************************

        public unsafe ID2D1RenderTarget* Get_ID2D1RenderTarget()
        {
            // Null until a pointer is attached. Derived classes reach the private field only
            // through this getter.
            return _pID2D1RenderTarget;
        }

        public void DrawBitmap(D2D_Bitmap bitmap, ValueType destinationRectangle, Int32 interpolationMode)
        {
            DrawBitmap(bitmap, destinationRectangle, 1.0f, null, interpolationMode);
        }

        public void DrawBitmap(D2D_Bitmap bitmap, ValueType destinationRectangle)
        {
            // The interpolation mode defaults to 1 here, while D2D1_DeviceContext's matching
            // overloads default to 5.
            DrawBitmap(bitmap, destinationRectangle, 1.0f, null, 1);
        }

        public void DrawBitmap(D2D_Bitmap bitmap, ValueType destinationRectangle, float opacity)
        {
            DrawBitmap(bitmap, destinationRectangle, opacity, null, 1);
        }

        //************************************************************
        //*                                                          *
        //*                Private / Protected Methods               *
        //*                                                          *
        //************************************************************
        private unsafe ID2D1RenderTarget* _pID2D1RenderTarget;

        /// <summary>
        /// Derived overrides run their own DestroyNative first and then call this from a finally
        /// block, so this method runs last in the chain.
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
