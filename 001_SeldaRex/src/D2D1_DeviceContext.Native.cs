/*
 * Wraps one Direct2D device-context pointer, holding a single reference that Attach takes over and
 * DestroyNative releases. Each drawing call casts the context to a render target and forwards it
 * to the same Util helpers that D2D_RenderTarget uses, so both wrappers draw the same way for the
 * same arguments.
 */
using System;

namespace SeldaRex
{
    public partial class D2D1_DeviceContext
    {
        /// <summary>
        /// The device context is a render target too; the drawing calls go through that.
        /// </summary>
        private unsafe ID2D1RenderTarget* RenderTarget => (ID2D1RenderTarget*)_pID2D1DeviceContext;

        /// <summary>
        /// The field takes Release's return value, so it does not go on holding the pointer it just
        /// released.
        /// </summary>
        private unsafe void DestroyNative()
        {
            _pID2D1DeviceContext = (ID2D1DeviceContext*)Util.Release(_pID2D1DeviceContext);
        }

        /// <summary>
        /// Takes over the reference that the caller holds.
        /// </summary>
        internal unsafe void Attach(ID2D1DeviceContext* pID2D1DeviceContext)
        {
            // The old context is released before the new pointer is stored, so a context attached
            // earlier is let go instead of leaking its reference.
            Util.Release(_pID2D1DeviceContext);
            _pID2D1DeviceContext = pID2D1DeviceContext;
        }

        public unsafe void BeginDraw()
        {
            // Direct2D needs BeginDraw before any drawing on the context and a matching EndDraw
            // after it.
            RenderTarget->BeginDraw();
        }

        public unsafe void EndDraw()
        {
            // Direct2D reports failures for the whole batch of drawing from EndDraw, so that
            // result goes to Util instead of being dropped by a bare call.
            Util.EndDraw(RenderTarget);
        }

        /// <summary>
        /// Clears to transparent, inside the current clip.
        /// </summary>
        public unsafe void Clear()
        {
            RenderTarget->Clear(0, 0, 0, 0);
        }

        public unsafe void DrawBitmap(D2D_Bitmap bitmap, ValueType destinationRectangle, float opacity, ValueType sourceRectangle, Int32 interpolationMode)
        {
            Util.DrawBitmap(RenderTarget, bitmap, destinationRectangle, opacity, sourceRectangle, interpolationMode);
        }

        public unsafe D2D_Bitmap CreateBitmapFromWicBitmap(WicBitmapSource wicBitmapSource)
        {
            return Util.CreateBitmapFromWicBitmap(RenderTarget, wicBitmapSource);
        }

        public unsafe D2D_Bitmap CreateBitmap(D2D_Bitmap bitmap)
        {
            return Util.CreateBitmap(RenderTarget, bitmap);
        }

        public unsafe void PushAxisAlignedClip(D2D_RectF clipRect)
        {
            // Each push needs a PopAxisAlignedClip before EndDraw, and clips nest, so drawing is
            // limited to the intersection of every clip still pushed.
            Util.PushAxisAlignedClip(RenderTarget, clipRect);
        }

        public unsafe void PopAxisAlignedClip()
        {
            RenderTarget->PopAxisAlignedClip();
        }

        public unsafe void SetTransform_Identity()
        {
            // Drawing after this call is no longer rotated by an earlier SetTransform_Rotation.
            Util.SetTransform_Identity(RenderTarget);
        }

        public unsafe void SetTransform_Rotation(float angle, float centerX, float centerY)
        {
            // The transform stays in force for every later draw until SetTransform_Identity or
            // another transform replaces it.
            Util.SetTransform_Rotation(RenderTarget, angle, centerX, centerY);
        }

        public unsafe void FillRect(D2D_RectF rect, float alpha, float r, float g, float b)
        {
            Util.FillRect(RenderTarget, rect, alpha, r, g, b);
        }

        public unsafe void FillWaterMark(D2D_RectF rect, WicBitmapSource waterMark, float angle, float opacity)
        {
            Util.FillWaterMark(RenderTarget, rect, waterMark, angle, opacity);
        }
    }
}
