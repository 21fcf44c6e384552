namespace SeldaRex
{
    public partial class D2D_Bitmap
    {
        private unsafe void DestroyNative()
        {
            _pD2D1Bitmap = (ID2D1Bitmap*)Util.Release(_pD2D1Bitmap);
        }

        /// <summary>
        /// Takes over the reference that the caller holds.
        /// </summary>
        internal unsafe void Attach(ID2D1Bitmap* pD2D1Bitmap)
        {
            Util.Release(_pD2D1Bitmap);
            _pD2D1Bitmap = pD2D1Bitmap;
        }

        public unsafe D2D_SizeF Size
        {
            get
            {
                D2D_SizeF size;
                _pD2D1Bitmap->GetSize(&size.width, &size.height);
                return size;
            }
        }

        /// <summary>
        /// Copies the whole of the other bitmap into this one.
        /// </summary>
        public unsafe void CopyFromBitmap(D2D_Bitmap bitmap)
        {
            Util.Check(_pD2D1Bitmap->CopyFromBitmap(bitmap.Get_ID2D1Bitmap()), "CopyFromBitmap");
        }
    }
}
