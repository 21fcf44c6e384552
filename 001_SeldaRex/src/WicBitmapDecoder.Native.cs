namespace SeldaRex
{
    public partial class WicBitmapDecoder
    {
        private unsafe void DestroyNative()
        {
            _pIWICBitmapDecoder = (IWICBitmapDecoder*)Util.Release(_pIWICBitmapDecoder);
            _pDependencyData = (IUnknown*)Util.Release(_pDependencyData);
        }

        /// <summary>
        /// Takes over the reference that the caller holds.
        /// </summary>
        internal unsafe void Attach(IWICBitmapDecoder* pDecoder)
        {
            Util.Release(_pIWICBitmapDecoder);
            _pIWICBitmapDecoder = pDecoder;
        }

        /// <summary>
        /// Keeps a reference to the object, which may be null, for as long as the decoder lives.
        /// </summary>
        public unsafe void AssignDependencyDataObject(IUnknown* pDependencyData)
        {
            Util.AddRef(pDependencyData);
            Util.Release(_pDependencyData);
            _pDependencyData = pDependencyData;
        }

        public unsafe uint GetFrameCount()
        {
            uint count;
            Util.Check(_pIWICBitmapDecoder->GetFrameCount(&count), "GetFrameCount");
            return count;
        }

        public unsafe WicBitmapFrameDecode GetFrame(uint index)
        {
            IWICBitmapFrameDecode* pFrame;
            Util.Check(_pIWICBitmapDecoder->GetFrame(index, &pFrame), "GetFrame");
            WicBitmapFrameDecode frame = new WicBitmapFrameDecode();
            frame.Attach(pFrame);
            return frame;
        }

        /// <summary>
        /// The reader of the container's metadata; it keeps the decoder alive while it lives.
        /// </summary>
        public unsafe WICMetadataQueryReader GetMedataDataQueryReader()
        {
            IWICMetadataQueryReader* pReader;
            Util.Check(_pIWICBitmapDecoder->GetMetadataQueryReader(&pReader), "GetMetadataQueryReader");
            WICMetadataQueryReader reader = new WICMetadataQueryReader();
            reader.Attach(pReader, (IUnknown*)_pIWICBitmapDecoder);
            return reader;
        }

        /// <summary>
        /// Fills the palette with the container's global palette; false when it has none.
        /// </summary>
        public unsafe bool CopyPalette(WICPalette palette)
        {
            int hr = _pIWICBitmapDecoder->CopyPalette(palette.Get_IWICWICPalette());
            if (hr == WINCODEC_ERR_PALETTEUNAVAILABLE)
                return false;
            Util.Check(hr, "CopyPalette");
            return true;
        }

        private const int WINCODEC_ERR_PALETTEUNAVAILABLE = unchecked((int)0x88982F45);
    }
}
