using System;
using System.Security;

namespace SeldaRex
{
    /// <summary>
    /// No access modifier, so this class is internal to the assembly.
    /// </summary>
    class Util
    {
        /// <summary>
        /// A failed HRESULT (negative) becomes a ComException that carries it, with the name of
        /// the call as its message.
        /// </summary>
        public static unsafe void Check(int hr, string call)
        {
            if (hr < 0)
            {
                fixed (char* msg = call)
                {
                    throw new ComException(hr, msg);
                }
            }
        }

        /// <summary>
        /// Releases one reference, if the pointer is set, and returns null for the caller to store.
        /// </summary>
        public static unsafe void* Release(void* p)
        {
            if (p != null)
                ((IUnknown*)p)->Release();
            return null;
        }

        /// <summary>
        /// Adds one reference, if the pointer is set, and returns the pointer to keep.
        /// </summary>
        public static unsafe void* AddRef(void* p)
        {
            if (p != null)
                ((IUnknown*)p)->AddRef();
            return p;
        }

        //************************************************************
        //*                                                          *
        //*    Drawing shared by D2D_RenderTarget and                *
        //*    D2D1_DeviceContext                                    *
        //*                                                          *
        //************************************************************
        public static unsafe void EndDraw(ID2D1RenderTarget* p)
        {
            Check(p->EndDraw(), "EndDraw");
        }

        public static unsafe void DrawBitmap(ID2D1RenderTarget* p, D2D_Bitmap bitmap, ValueType destinationRectangle, float opacity, ValueType sourceRectangle, Int32 interpolationMode)
        {
            if (bitmap == null)
                return;

            // Without a destination the bitmap is drawn at its own size at the origin.
            D2D_RectF dest = destinationRectangle == null ? new D2D_RectF(bitmap.Size) : (D2D_RectF)destinationRectangle;
            D2D_RectF src = sourceRectangle == null ? new D2D_RectF(bitmap.Size) : (D2D_RectF)sourceRectangle;
            p->DrawBitmap(bitmap.Get_ID2D1Bitmap(), (float*)&dest, opacity, interpolationMode, (float*)&src);
        }

        public static unsafe D2D_Bitmap CreateBitmapFromWicBitmap(ID2D1RenderTarget* p, WicBitmapSource wicBitmapSource)
        {
            if (wicBitmapSource == null)
                return null;

            ID2D1Bitmap* pBitmap;
            Check(p->CreateBitmapFromWicBitmap(wicBitmapSource.Get_IWICBitmapSource(), &pBitmap), "CreateBitmapFromWicBitmap");
            D2D_Bitmap bitmap = new D2D_Bitmap();
            bitmap.Attach(pBitmap);
            return bitmap;
        }

        /// <summary>
        /// A new bitmap of the same size as the given one, for CopyFromBitmap to fill.
        /// </summary>
        public static unsafe D2D_Bitmap CreateBitmap(ID2D1RenderTarget* p, D2D_Bitmap source)
        {
            D2D_SizeF size = source.Size;
            ID2D1Bitmap* pBitmap;
            Check(p->CreateBitmap((uint)size.width, (uint)size.height, &pBitmap), "CreateBitmap");
            D2D_Bitmap bitmap = new D2D_Bitmap();
            bitmap.Attach(pBitmap);
            return bitmap;
        }

        public static unsafe void PushAxisAlignedClip(ID2D1RenderTarget* p, D2D_RectF clipRect)
        {
            p->PushAxisAlignedClip((float*)&clipRect);
        }

        public static unsafe void SetTransform_Identity(ID2D1RenderTarget* p)
        {
            float* matrix = stackalloc float[] { 1, 0, 0, 1, 0, 0 };
            p->SetTransform(matrix);
        }

        /// <summary>
        /// Clockwise rotation by angle degrees about (centerX, centerY), as Direct2D's
        /// Matrix3x2F::Rotation builds it.
        /// </summary>
        public static unsafe void SetTransform_Rotation(ID2D1RenderTarget* p, float angle, float centerX, float centerY)
        {
            double radian = angle * Math.PI / 180.0;
            float cos = (float)Math.Cos(radian);
            float sin = (float)Math.Sin(radian);
            float* matrix = stackalloc float[]
            {
                cos, sin,
                -sin, cos,
                centerX - centerX * cos + centerY * sin, centerY - centerX * sin - centerY * cos
            };
            p->SetTransform(matrix);
        }

        public static unsafe void FillRect(ID2D1RenderTarget* p, D2D_RectF rect, float alpha, float r, float g, float b)
        {
            p->FillRectangle((float*)&rect, r, g, b, alpha);
        }

        /// <summary>
        /// Tiles the watermark over the rectangle, turned by angle degrees about its centre and
        /// drawn at the given opacity. The tiles cover the rectangle's diagonal so that no corner
        /// stays bare after the turn; the clip keeps them inside the rectangle.
        /// </summary>
        public static unsafe void FillWaterMark(ID2D1RenderTarget* p, D2D_RectF rect, WicBitmapSource waterMark, float angle, float opacity)
        {
            using (D2D_Bitmap bitmap = CreateBitmapFromWicBitmap(p, waterMark))
            {
                D2D_SizeF tile = bitmap.Size;
                if (tile.width <= 0 || tile.height <= 0)
                    return;

                float centerX = (rect.left + rect.right) / 2;
                float centerY = (rect.top + rect.bottom) / 2;
                float half = (float)Math.Sqrt(rect.Width() * rect.Width() + rect.Height() * rect.Height()) / 2;

                PushAxisAlignedClip(p, rect);
                SetTransform_Rotation(p, angle, centerX, centerY);
                for (float y = centerY - half; y < centerY + half; y += tile.height)
                {
                    for (float x = centerX - half; x < centerX + half; x += tile.width)
                    {
                        DrawBitmap(p, bitmap, new D2D_RectF(x, y, x + tile.width, y + tile.height), opacity, null, 1);
                    }
                }
                SetTransform_Identity(p);
                p->PopAxisAlignedClip();
            }
        }
    }
}
