/*
 * Owns one reference to a Direct2D render target, the one passed to Attach, and releases it in
 * DestroyNative. Calls go either straight to the pointer or to shared Util helpers, the same set
 * that D2D1_DeviceContext reaches through its cast, so callers can draw with either wrapper alike.
 * Drawing calls belong between BeginDraw and EndDraw.
 */
using System;

namespace SeldaRex
{
    public partial class D2D_RenderTarget
    {
        private unsafe void DestroyNative()
        {
            // The field is overwritten with Release's return value, so it does not keep the
            // released pointer.
            _pID2D1RenderTarget = (ID2D1RenderTarget*)Util.Release(_pID2D1RenderTarget);
        }

        /// <summary>
        /// Takes over the reference that the caller holds.
        /// </summary>
        public unsafe void Attach(ID2D1RenderTarget* pID2D1RenderTarget)
        {
            // Releasing first lets go of any target attached earlier before the caller's reference
            // replaces it.
            Util.Release(_pID2D1RenderTarget);
            _pID2D1RenderTarget = pID2D1RenderTarget;
        }

        public unsafe void BeginDraw()
        {
            _pID2D1RenderTarget->BeginDraw();
        }

        public unsafe void EndDraw()
        {
            Util.EndDraw(_pID2D1RenderTarget);
        }

        /// <summary>
        /// Clears to transparent, inside the current clip.
        /// </summary>
        public unsafe void Clear()
        {
            _pID2D1RenderTarget->Clear(0, 0, 0, 0);
        }

        public unsafe void DrawBitmap(D2D_Bitmap bitmap, ValueType destinationRectangle, float opacity, ValueType sourceRectangle, Int32 interpolationMode)
        {
            // Both rectangles arrive boxed as ValueType and go to Util unchanged, and Util decides
            // which rectangle types it accepts.
            Util.DrawBitmap(_pID2D1RenderTarget, bitmap, destinationRectangle, opacity, sourceRectangle, interpolationMode);
        }

        public unsafe D2D_Bitmap CreateBitmapFromWicBitmap(WicBitmapSource wicBitmapSource)
        {
            // Direct2D bitmaps belong to the target that created them, so the result is meant to
            // be drawn on this target.
            return Util.CreateBitmapFromWicBitmap(_pID2D1RenderTarget, wicBitmapSource);
        }

        public unsafe D2D_Bitmap CreateBitmap(D2D_Bitmap bitmap)
        {
            return Util.CreateBitmap(_pID2D1RenderTarget, bitmap);
        }

        public unsafe void PushAxisAlignedClip(D2D_RectF clipRect)
        {
            Util.PushAxisAlignedClip(_pID2D1RenderTarget, clipRect);
        }

        public unsafe void PopAxisAlignedClip()
        {
            // Pops the clip pushed most recently, and each pop must match an earlier push.
            _pID2D1RenderTarget->PopAxisAlignedClip();
        }

        public unsafe void SetTransform_Identity()
        {
            Util.SetTransform_Identity(_pID2D1RenderTarget);
        }

        public unsafe void SetTransform_Rotation(float angle, float centerX, float centerY)
        {
            // The rotation applies to everything drawn after it until SetTransform_Identity or
            // another transform replaces it.
            Util.SetTransform_Rotation(_pID2D1RenderTarget, angle, centerX, centerY);
        }

        public unsafe void FillRect(D2D_RectF rect, float alpha, float r, float g, float b)
        {
            Util.FillRect(_pID2D1RenderTarget, rect, alpha, r, g, b);
        }

        public unsafe void FillWaterMark(D2D_RectF rect, WicBitmapSource waterMark, float angle, float opacity)
        {
            Util.FillWaterMark(_pID2D1RenderTarget, rect, waterMark, angle, opacity);
        }
    }
}
