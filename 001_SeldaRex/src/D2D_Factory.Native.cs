namespace SeldaRex
{
    public partial class D2D_Factory
    {
        public unsafe D2D_Factory()
        {
            _pID2D1Factory = ID2D1Factory.Create();
        }

        private unsafe void DestroyNative()
        {
            _pID2D1Factory = (ID2D1Factory*)Util.Release(_pID2D1Factory);
        }

        /// <summary>
        /// A target that draws onto a device context; BindDC gives it the context and its size.
        /// </summary>
        public unsafe D2D1_DCRenderTarget CreateDCRenderTarget()
        {
            ID2D1DCRenderTarget* pTarget;
            Util.Check(_pID2D1Factory->CreateDCRenderTarget(&pTarget), "CreateDCRenderTarget");
            D2D1_DCRenderTarget target = new D2D1_DCRenderTarget();
            target.Attach(pTarget);
            return target;
        }

        /// <summary>
        /// A target that draws into the WIC bitmap, at its size.
        /// </summary>
        public unsafe D2D_RenderTarget CreateWicBitmapRenderTarget(WicBitmap wicBitmap)
        {
            ID2D1RenderTarget* pTarget;
            Util.Check(_pID2D1Factory->CreateWicBitmapRenderTarget(wicBitmap.Get_IWICBitmap(), &pTarget), "CreateWicBitmapRenderTarget");
            D2D_RenderTarget target = new D2D_RenderTarget();
            target.Attach(pTarget);
            return target;
        }

        /// <summary>
        /// An offscreen target of the given size on the device context's device.
        /// </summary>
        public unsafe D2D1_BitmapRenderTarget CreateCompatibleRenderTarget(D2D1_DeviceContext deviceContext, D2D_SizeF size)
        {
            ID2D1BitmapRenderTarget* pTarget;
            Util.Check(((ID2D1RenderTarget*)deviceContext.Get_ID2D1DeviceContext())->CreateCompatibleRenderTarget(size.width, size.height, &pTarget), "CreateCompatibleRenderTarget");
            D2D1_BitmapRenderTarget target = new D2D1_BitmapRenderTarget();
            target.Attach(pTarget);
            return target;
        }
    }
}
