/*
 * Wraps a WIC palette pointer and reads single entries as D2D colours, reading the entry count and
 * then all entries on each call.
 */
namespace SeldaRex
{
    public partial class WICPalette
    {
        private unsafe void DestroyNative()
        {
            _pIWICPalette = (IWICPalette*)Util.Release(_pIWICPalette);
        }

        internal unsafe void Attach(IWICPalette* pPalette)
        {
            _pIWICPalette = pPalette;
        }

        /// <summary>
        /// The palette entry at index as a colour; an index past the palette's end throws.
        /// </summary>
        public unsafe D2D_Color GetColor(uint index)
        {
            uint count;
            // The count is fetched again on every call, so the check below sees the palette's
            // current size.
            Util.Check(_pIWICPalette->GetColorCount(&count), "GetColorCount");
            // An index equal to the count is already past the end. With a count of 0, every index
            // fails here.
            if (index >= count)
                Util.Check(E_INVALIDARG, "GetColor");

            uint[] colors = new uint[count];
            fixed (uint* pColors = colors)
            {
                Util.Check(_pIWICPalette->GetColors(count, pColors, &count), "GetColors");
            }
            uint argb = colors[index];
            // The low 24 bits carry RGB and the top byte carries alpha, so 0x80FF0000 gives
            // 0xFF0000 with an alpha of 128/255, about 0.5.
            return new D2D_Color(argb & 0xFFFFFF, (argb >> 24) / 255.0f);
        }

        private const int E_INVALIDARG = unchecked((int)0x80070057);
    }
}
