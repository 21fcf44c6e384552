/*
 * Holds a colour as four floats, with the red, green and blue channels in the 0 to 1 range, plus
 * the packed 0xRRGGBB value they came from. Init splits the packed value using the static masks.
 */
using System.Runtime.InteropServices;

namespace SeldaRex
{
    [StructLayout(LayoutKind.Sequential)]
    public struct D2D_Color
    {
        //************************************************************
        //*                                                          *
        //*    Predefined Cannocial Methods and Default Constructors *
        //*                                                          *
        //************************************************************
        public D2D_Color(uint rgb, float a)
        {
            // A struct constructor must assign every field before it can call an instance method
            // such as Init, which is why each field is zeroed first.
            r = 0;
            g = 0;
            b = 0;
            this.a = 0;
            this.rgb = 0;

            Init(rgb, a);
        }

        //************************************************************
        //*                                                          *
        //*    Methods                                               *
        //*                                                          *
        //************************************************************
        public void Init(uint rgb, float alpha)
        {
            // >> binds tighter than &, so each line shifts its channel down and masks it to 8
            // bits. For 0x336699, red is 0x33 = 51, giving 0.2; green is 102, giving 0.4; blue is
            // 153, giving 0.6.
            r = (float)((D2D_Color.sc_redMask >> 16 & rgb >> 16) / 255.0);
            g = (float)((D2D_Color.sc_greenMask >> 8 & rgb >> 8) / 255.0);
            b = (float)((D2D_Color.sc_blueMask & rgb) / 255.0);

            // Alpha is stored as given, with no clamping. Bits above the low 24 of rgb are ignored
            // by the masks but are kept in this.rgb.
            a = alpha;
            this.rgb = rgb;
        }

        //************************************************************
        //*                                                          *
        //*    Data Members                                          *
        //*                                                          *
        //************************************************************
        public float r;
        public float g;
        public float b;
        public float a;
        public uint rgb;
        public static uint sc_redShift = 16;
        public static uint sc_greenShift = 8;
        public static uint sc_blueShift = 0;
        public static uint sc_redMask = 0xFF0000;
        public static uint sc_greenMask = 0x00FF00;
        public static uint sc_blueMask = 0x0000FF;
    }
}
