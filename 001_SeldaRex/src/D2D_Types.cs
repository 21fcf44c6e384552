/*
 * Defines the blittable value types that cross into Direct2D: a float point, float and unsigned
 * sizes, float and integer rectangles, and a pixel format. Sequential layout keeps the fields in
 * declared order, so Util can pass a D2D_RectF by address as a float array. Comparison methods
 * take a boxed ValueType and unbox it. A null argument throws NullReferenceException, and a box
 * holding any other struct throws InvalidCastException.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SeldaRex
{
    [StructLayout(LayoutKind.Sequential)]
    public struct D2D_PointF
    {
        //************************************************************
        //*                                                          *
        //*    Predefined methods, operators, and property accessors *
        //*                                                          *
        //************************************************************
        public float x;
        public float y;

        public D2D_PointF(float x, float y)
        {
            this.x = x;
            this.y = y;
        }

        /// <summary>
        /// Compares both coordinates exactly with float ==. (1, 2) against (1, 2.0001f) is false, a
        /// NaN coordinate never matches even itself, and -0 matches 0.
        /// </summary>
        [SpecialName]
        [return: MarshalAs(UnmanagedType.U1)]
        public bool op_Equality(ValueType rhs)    // D2D_PointF
        {
            if (x == ((D2D_PointF)rhs).x && y == ((D2D_PointF)rhs).y)
                return true;     // pts are equal
            else
                return false;    // pts are not equal
        }
    }


    [StructLayout(LayoutKind.Sequential)]
    public struct D2D_SizeF
    {
        //************************************************************
        //*                                                          *
        //*    Predefined methods, operators, and property accessors *
        //*                                                          *
        //************************************************************
        public float width;
        public float height;

        public D2D_SizeF(float w, float h)
        {
            width = w;
            height = h;
        }

        /// <summary>
        /// Width and height must both match exactly. The cast unboxes rhs and fails for any type
        /// other than D2D_SizeF.
        /// </summary>
        [SpecialName]
        [return: MarshalAs(UnmanagedType.U1)]
        public bool op_Equality(ValueType rhs)    // D2D_SizeF
        {
            if (width == ((D2D_SizeF)rhs).width &&
                height == ((D2D_SizeF)rhs).height)
                return true;     // sizes are equal
            else
                return false;    // sizes are not equal
        }
    }


    [StructLayout(LayoutKind.Sequential)]
    public struct D2D_Size
    {
        //************************************************************
        //*                                                          *
        //*    Predefined methods, operators, and property accessors *
        //*                                                          *
        //************************************************************
        public uint width;
        public uint height;

        public D2D_Size(uint w, uint h)
        {
            width = w;
            height = h;
        }

        /// <summary>
        /// The same exact comparison on unsigned fields, so no float rounding is involved.
        /// </summary>
        [SpecialName]
        [return: MarshalAs(UnmanagedType.U1)]
        public bool op_Equality(ValueType rhs)    // D2D_Size
        {
            if (width == ((D2D_Size)rhs).width &&
                height == ((D2D_Size)rhs).height)
                return true;     // sizes are equal
            else
                return false;    // sizes are not equal
        }
    }


    /// <summary>
    /// Util passes this struct to native calls as a float* taken from its address. The four fields
    /// must therefore stay floats and stay in the order left, top, right, bottom.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct D2D_RectF
    {
        //************************************************************
        //*                                                          *
        //*    Predefined Cannocial Methods and Default Constructors *
        //*                                                          *
        //************************************************************

        public float left;
        public float top;
        public float right;
        public float bottom;

        /// <summary>
        /// Places the given D2D_SizeF at the origin: a size of 640 by 480 gives (0, 0, 640, 480).
        /// Util uses this to default a destination or source rectangle to the bitmap's full size.
        /// </summary>
        public D2D_RectF(ValueType size)  // required for struct!!!!!! (ValueType = D2D_SizeF)
        {
            top = 0.0f;
            left = 0.0f;
            right = ((D2D_SizeF)size).width;
            bottom = ((D2D_SizeF)size).height;
        }

        public D2D_RectF(float l, float t, float r, float b)
        {
            left = l;
            top = t;
            right = r;
            bottom = b;
        }

        //************************************************************
        //*                                                          *
        //*    Methods                                               *
        //*                                                          *
        //************************************************************
        public float Width()
        {
            // Not clamped: a rectangle with right less than left gives a negative width, so (10,
            // 0, 4, 0) gives -6.
            return this.right - this.left;
        }

        public float Height()
        {
            return this.bottom - this.top;
        }

        public D2D_SizeF Size()  // required for struct!!!!!! (ValueType = D2D_SizeF)
        {
            // Derived the same way as Width and Height: (10, 20, 110, 70) gives 100 by 50.
            D2D_SizeF size = new D2D_SizeF();
            size.width = this.right - this.left;
            size.height = this.bottom - this.top;
            return size;
        }

        /// <summary>
        /// Overloads object.Equals rather than overriding it, and compares all four edges exactly.
        /// rhs must be a boxed D2D_RectF.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool Equals(ValueType rhs)  // required for struct!!!!!! (ValueType = D2D_RectF)
        {
            if (left == ((D2D_RectF)rhs).left &&
                top == ((D2D_RectF)rhs).top &&
                right == ((D2D_RectF)rhs).right &&
                bottom == ((D2D_RectF)rhs).bottom)
                return true;     // pts are equal
            else
                return false;    // pts are not equal
        }

        /// <summary>
        /// Numbers are formatted with the current culture, so 0.5 may print as "0,5". A unit square
        /// reads "D2D_RectF (0, 0, 1, 1)".
        /// </summary>
        public override String ToString()
        {
            String str;

            str = "D2D_RectF (" + left.ToString() + ", " +
                                  top.ToString() + ", " +
                                  right.ToString() + ", " +
                                  bottom.ToString() + ")";
            return str;
        }
    }


    /// <summary>
    /// Integer counterpart of D2D_RectF, laid out as left, top, right, bottom in 32-bit ints.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct D2D_Rect
    {
        //************************************************************
        //*                                                          *
        //*    Predefined Cannocial Methods and Default Constructors *
        //*                                                          *
        //************************************************************

        public int left;
        public int top;
        public int right;
        public int bottom;

        /// <summary>
        /// Casts the unsigned size to int unchecked, so a width above int.MaxValue wraps:
        /// 3000000000 becomes -1294967296.
        /// </summary>
        public D2D_Rect(ValueType size)  // required for struct!!!!!! (ValueType = D2D_Size)
        {
            top = 0;
            left = 0;
            right = (int)((D2D_Size)size).width;
            bottom = (int)((D2D_Size)size).height;
        }

        public D2D_Rect(int l, int t, int r, int b)
        {
            left = l;
            top = t;
            right = r;
            bottom = b;
        }

        //************************************************************
        //*                                                          *
        //*    Methods                                               *
        //*                                                          *
        //************************************************************
        public int Width()
        {
            // The int subtraction overflows silently when the edges are far apart, for example
            // right int.MaxValue and left -1.
            return this.right - this.left;
        }

        public int Height()
        {
            return this.bottom - this.top;
        }

        public D2D_Size Size()  // required for struct!!!!!! (ValueType = D2D_Size)
        {
            D2D_Size size = new D2D_Size();
            // A negative difference wraps when cast to uint: right 4 and left 10 give a width of
            // 4294967290.
            size.width = (uint)(this.right - this.left);
            size.height = (uint)(this.bottom - this.top);
            return size;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool Equals(ValueType rhs)  // required for struct!!!!!! (ValueType = D2D_RectF)
        {
            if (left == ((D2D_RectF)rhs).left &&
                top == ((D2D_RectF)rhs).top &&
                right == ((D2D_RectF)rhs).right &&
                bottom == ((D2D_RectF)rhs).bottom)
                return true;     // pts are equal
            else
                return false;    // pts are not equal
        }

        public override String ToString()
        {
            String str;

            str = "D2D_RectF (" + left.ToString() + ", " +
                                  top.ToString() + ", " +
                                  right.ToString() + ", " +
                                  bottom.ToString() + ")";
            return str;
        }
    }


    /// <summary>
    /// Mirrors the native pixel-format pair. The field order, format then alphaMode, must match the
    /// native struct when the value is passed by value or by address.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct D2D_Pixel_Format // managed vs. unmanaged
    {
        //************************************************************
        //*                                                          *
        //*                   Constructors                           *
        //*                                                          *
        //************************************************************
        public D2D_Pixel_Format(DXGI_FORMAT format, D2D1_ALPHA_MODE alphaMode)
        {
            this.format = format;
            this.alphaMode = alphaMode;
        }

        //************************************************************
        //*                                                          *
        //*                   Member Data                            *
        //*                                                          *
        //************************************************************
        public DXGI_FORMAT format;
        public D2D1_ALPHA_MODE alphaMode;
    }
}
