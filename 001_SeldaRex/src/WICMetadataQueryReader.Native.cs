namespace SeldaRex
{
    public partial class WICMetadataQueryReader
    {
        private unsafe void DestroyNative()
        {
            _pIWICMetadataQueryReader = (IWICMetadataQueryReader*)Util.Release(_pIWICMetadataQueryReader);
            _pDependencyData = (IUnknown*)Util.Release(_pDependencyData);
        }

        /// <summary>
        /// Takes over the reader's reference and keeps one of its own to the object it was read
        /// from.
        /// </summary>
        internal unsafe void Attach(IWICMetadataQueryReader* pReader, IUnknown* pDependencyData)
        {
            _pIWICMetadataQueryReader = pReader;
            _pDependencyData = (IUnknown*)Util.AddRef(pDependencyData);
        }

        private unsafe uint GetValue(string name)
        {
            uint value;
            fixed (char* wzName = name)
            {
                Util.Check(_pIWICMetadataQueryReader->GetMetadataByName(wzName, &value), name);
            }
            return value;
        }

        /// <summary>
        /// The GIF's logical screen, which every frame is placed on.
        /// </summary>
        public D2D_SizeF GetGlobalFrameSize()
        {
            return new D2D_SizeF(GetValue("/logscrdesc/Width"), GetValue("/logscrdesc/Height"));
        }

        public uint GetBackgroundColorIndex()
        {
            return GetValue("/logscrdesc/BackgroundColorIndex");
        }

        /// <summary>
        /// The frame's delay in milliseconds; GIF stores it in hundredths of a second.
        /// </summary>
        public int GetDelay()
        {
            return (int)GetValue("/grctlext/Delay") * 10;
        }

        /// <summary>
        /// The frame's rectangle on the logical screen.
        /// </summary>
        public D2D_RectF GetPosition()
        {
            float left = GetValue("/imgdesc/Left");
            float top = GetValue("/imgdesc/Top");
            return new D2D_RectF(left, top, left + GetValue("/imgdesc/Width"), top + GetValue("/imgdesc/Height"));
        }

        public DISPOSAL_METHODS GetFrameDisposal()
        {
            return (DISPOSAL_METHODS)GetValue("/grctlext/Disposal");
        }
    }
}
