/*
 * Wraps a Direct2D bitmap render target on top of D2D_RenderTarget. Its pointer is stored in the
 * base class as an ID2D1RenderTarget and cast back whenever the bitmap-specific interface is
 * needed. GetBitmap asks the native target for the bitmap it draws into and hands that to a new
 * D2D_Bitmap. Disposal runs this class's empty DestroyNative first and then the base class's
 * Dispose.
 */
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

namespace SeldaRex
{
    public class D2D1_BitmapRenderTarget : D2D_RenderTarget
    {
        //************************************************************
        //*                                                          *
        //*               Construction / Destruction                 *                                   *
        //*                                                          *
        //************************************************************
        public D2D1_BitmapRenderTarget()
        {
        }

        private void DestroyNative()
        {
        }

        //************************************************************
        //*                                                          *
        //*               Public Methods                             *
        //*                                                          *
        //************************************************************
        public unsafe void Attach(ID2D1BitmapRenderTarget* pID2D1DCRenderTarget)
        {
            // The base keeps a single ID2D1RenderTarget pointer. This upward cast is what lets
            // Get_ID2D1BitmapRenderTarget recover the bitmap target type later.
            base.Attach((ID2D1RenderTarget*)pID2D1DCRenderTarget);
        }

        public unsafe ID2D1BitmapRenderTarget* Get_ID2D1BitmapRenderTarget()
        {
            // Valid only when the stored pointer came in through this class's Attach. A plain
            // render target attached through the base Attach would be misread here.
            return (ID2D1BitmapRenderTarget*)Get_ID2D1RenderTarget();
        }

        /// <summary>
        /// The bitmap this target draws into.
        /// </summary>
        public unsafe D2D_Bitmap GetBitmap()
        {
            ID2D1Bitmap* pBitmap;
            // Requires an attached target. A negative HRESULT throws ComException with the message
            // "hr=<code>, GetBitmap".
            Util.Check(Get_ID2D1BitmapRenderTarget()->GetBitmap(&pBitmap), "GetBitmap");
            D2D_Bitmap bitmap = new D2D_Bitmap();
            // Every call returns a new IDisposable D2D_Bitmap, so each result is the caller's to
            // dispose.
            bitmap.Attach(pBitmap);
            return bitmap;
        }

        //************************************************************
        //*                                                          *
        //*                Private / Protected Methods               *
        //*                                                          *
        //************************************************************

        //************************************************************
        //*                                                          *
        //*    Predefined methods, operators, and property accessors *
        //*                                                          *
        //************************************************************

        //************************************************************
        //*                                                          *
        //*    Methods                                               *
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
            // base.Dispose sits in finally so the base's cleanup still runs if DestroyNative
            // throws. With disposing false, only the base is called.
            if (disposing)
            {
                try
                {
                    this.DestroyNative();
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
