// Stand-in for Direct2D, a renderer that is not rebuilt here: render targets and bitmaps accept
// the calls that SeldaRex makes, keep their real sizes, transform and clip stack, check the
// BeginDraw/EndDraw pairing, refuse a bitmap made from an image larger than Direct2D's maximum
// bitmap size, and draw no pixels.
// Rectangles are four floats (left, top, right, bottom); a transform is six (a 3x2 matrix).
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace SeldaRex
{
    /// <summary>
    /// Each interface pointer here is an IUnknown block whose managed target is a D2dTarget or
    /// D2dBitmap, and the interface methods read and change that object; QueryDeviceContext hands
    /// back the same block, so both views share one state.
    /// </summary>
    public enum DXGI_FORMAT : uint
    {
        DXGI_FORMAT_UNKNOWN = 0,
        DXGI_FORMAT_B8G8R8A8_UNORM = 87
    }

    public enum D2D1_ALPHA_MODE : uint
    {
        D2D1_ALPHA_MODE_UNKNOWN = 0,
        D2D1_ALPHA_MODE_PREMULTIPLIED = 1,
        D2D1_ALPHA_MODE_STRAIGHT = 2,
        D2D1_ALPHA_MODE_IGNORE = 3
    }

    internal class D2dBitmap
    {
        public float Width;
        public float Height;
    }

    internal class D2dTarget
    {
        public float Width;
        public float Height;
        public bool Bound;
        public bool Drawing;
        public bool BegunTwice;
        public float[] Transform = { 1, 0, 0, 1, 0, 0 };
        public readonly Stack<float[]> Clips = new Stack<float[]>();
        public D2dBitmap Bitmap;
    }

    internal static unsafe class D2d
    {
        public const int D2DERR_WRONG_STATE = unchecked((int)0x88990001);
        public const int D2DERR_PUSH_POP_UNBALANCED = unchecked((int)0x88990016);
        public const int D2DERR_MAX_TEXTURE_SIZE_EXCEEDED = unchecked((int)0x8899000F);

        /// <summary>The largest bitmap side that a render target takes, as Direct2D's GetMaximumBitmapSize gives it.</summary>
        public const uint MaxBitmapSize = 16384;

        public static void* New(object target) => (void*)IUnknown.Create(target);
    }

    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct ID2D1Factory
    {
        private IUnknown _unknown;

        /// <summary>Stands in for D2D1CreateFactory.</summary>
        public static ID2D1Factory* Create() => (ID2D1Factory*)IUnknown.Create(new object());

        public uint Release() => _unknown.Release();

        /// <summary>The target takes its size from the rectangle given to BindDC.</summary>
        public int CreateDCRenderTarget(ID2D1DCRenderTarget** ppRenderTarget)
        {
            *ppRenderTarget = (ID2D1DCRenderTarget*)D2d.New(new D2dTarget());
            return 0;
        }

        public int CreateWicBitmapRenderTarget(IWICBitmap* pTarget, ID2D1RenderTarget** ppRenderTarget)
        {
            uint width, height;
            int hr = ((IWICBitmapSource*)pTarget)->GetSize(&width, &height);
            if (hr < 0)
                return hr;
            *ppRenderTarget = (ID2D1RenderTarget*)D2d.New(new D2dTarget { Width = width, Height = height, Bound = true });
            return 0;
        }
    }

    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct ID2D1RenderTarget
    {
        private IUnknown _unknown;

        private D2dTarget Target => (D2dTarget)_unknown.Target;

        public uint AddRef() => _unknown.AddRef();
        public uint Release() => _unknown.Release();

        public void GetSize(float* width, float* height)
        {
            *width = Target.Width;
            *height = Target.Height;
        }

        /// <summary>A second BeginDraw before EndDraw puts the target in an error state that EndDraw reports.</summary>
        public void BeginDraw()
        {
            Target.BegunTwice = Target.Drawing;
            Target.Drawing = true;
        }

        public int EndDraw()
        {
            D2dTarget target = Target;
            if (!target.Drawing || !target.Bound || target.BegunTwice)
            {
                target.Drawing = target.BegunTwice = false;
                return D2d.D2DERR_WRONG_STATE;
            }
            target.Drawing = false;
            if (target.Clips.Count != 0)
            {
                target.Clips.Clear();
                return D2d.D2DERR_PUSH_POP_UNBALANCED;
            }
            return 0;
        }

        /// <summary>
        /// This stub ignores the colour and draws nothing, unlike Direct2D, which clears the target
        /// to it.
        /// </summary>
        public void Clear(float r, float g, float b, float a)
        {
        }

        /// <summary>
        /// Nothing is filled here, unlike Direct2D, which paints the rectangle.
        /// </summary>
        public void FillRectangle(float* rect, float r, float g, float b, float a)
        {
        }

        /// <summary>
        /// The rectangles, opacity and mode are ignored and no pixels are drawn, unlike Direct2D,
        /// which draws the bitmap.
        /// </summary>
        public void DrawBitmap(ID2D1Bitmap* bitmap, float* destinationRectangle, float opacity, int interpolationMode, float* sourceRectangle)
        {
        }

        public void SetTransform(float* matrix)
        {
            for (int i = 0; i < 6; i++)
                Target.Transform[i] = matrix[i];
        }

        public void GetTransform(float* matrix)
        {
            for (int i = 0; i < 6; i++)
                matrix[i] = Target.Transform[i];
        }

        public void PushAxisAlignedClip(float* clipRect)
        {
            Target.Clips.Push(new[] { clipRect[0], clipRect[1], clipRect[2], clipRect[3] });
        }

        public void PopAxisAlignedClip()
        {
            if (Target.Clips.Count > 0)
                Target.Clips.Pop();
        }

        public int CreateBitmapFromWicBitmap(IWICBitmapSource* wicBitmapSource, ID2D1Bitmap** bitmap)
        {
            uint width, height;
            int hr = wicBitmapSource->GetSize(&width, &height);
            if (hr < 0)
                return hr;
            if (width > D2d.MaxBitmapSize || height > D2d.MaxBitmapSize)
                return D2d.D2DERR_MAX_TEXTURE_SIZE_EXCEEDED;
            *bitmap = (ID2D1Bitmap*)D2d.New(new D2dBitmap { Width = width, Height = height });
            return 0;
        }

        /// <summary>
        /// This stub takes no pixel data or format and accepts any size, unlike Direct2D, which
        /// fails a bitmap larger than its maximum bitmap size.
        /// </summary>
        public int CreateBitmap(uint width, uint height, ID2D1Bitmap** bitmap)
        {
            *bitmap = (ID2D1Bitmap*)D2d.New(new D2dBitmap { Width = width, Height = height });
            return 0;
        }

        public int CreateCompatibleRenderTarget(float width, float height, ID2D1BitmapRenderTarget** bitmapRenderTarget)
        {
            *bitmapRenderTarget = (ID2D1BitmapRenderTarget*)D2d.New(new D2dTarget
            {
                Width = width,
                Height = height,
                Bound = true,
                Bitmap = new D2dBitmap { Width = width, Height = height }
            });
            return 0;
        }
    }

    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct ID2D1DCRenderTarget
    {
        private IUnknown _unknown;

        public uint Release() => _unknown.Release();

        public int BindDC(IntPtr hDC, int left, int top, int right, int bottom)
        {
            if (hDC == IntPtr.Zero)
                return unchecked((int)0x80070057); // E_INVALIDARG
            D2dTarget target = (D2dTarget)_unknown.Target;
            target.Width = right - left;
            target.Height = bottom - top;
            target.Bound = true;
            return 0;
        }

        /// <summary>Stands in for QueryInterface(IID_ID2D1DeviceContext): the same target, one more reference.</summary>
        public int QueryDeviceContext(ID2D1DeviceContext** deviceContext)
        {
            _unknown.AddRef();
            fixed (ID2D1DCRenderTarget* self = &this)
                *deviceContext = (ID2D1DeviceContext*)self;
            return 0;
        }
    }

    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct ID2D1BitmapRenderTarget
    {
        private IUnknown _unknown;

        public int GetBitmap(ID2D1Bitmap** bitmap)
        {
            *bitmap = (ID2D1Bitmap*)D2d.New(((D2dTarget)_unknown.Target).Bitmap);
            return 0;
        }
    }

    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct ID2D1DeviceContext
    {
        private IUnknown _unknown;

        public uint Release() => _unknown.Release();
    }

    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct ID2D1Bitmap
    {
        private IUnknown _unknown;

        public uint Release() => _unknown.Release();

        public void GetSize(float* width, float* height)
        {
            D2dBitmap bitmap = (D2dBitmap)_unknown.Target;
            *width = bitmap.Width;
            *height = bitmap.Height;
        }

        /// <summary>
        /// Returns success without copying anything, unlike Direct2D, which copies the source
        /// bitmap's pixels into this one.
        /// </summary>
        public int CopyFromBitmap(ID2D1Bitmap* bitmap)
        {
            return 0;
        }
    }
}
