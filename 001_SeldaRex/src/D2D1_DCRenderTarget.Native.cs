namespace SeldaRex
{
    public partial class D2D1_DCRenderTarget
    {
        private unsafe void DestroyNative()
        {
            _pID2D1DCRenderTarget = (ID2D1DCRenderTarget*)Util.Release(_pID2D1DCRenderTarget);
        }

        /// <summary>
        /// Takes over the caller's reference; the base keeps one more as a plain render target.
        /// </summary>
        public unsafe void Attach(ID2D1DCRenderTarget* pID2D1DCRenderTarget)
        {
            Util.Release(_pID2D1DCRenderTarget);
            _pID2D1DCRenderTarget = pID2D1DCRenderTarget;
            base.Attach((ID2D1RenderTarget*)Util.AddRef(pID2D1DCRenderTarget));
        }

        /// <summary>
        /// Binds the target to the device context, drawing into the given rectangle of it.
        /// </summary>
        public unsafe void BindDC(System.IntPtr hDC, D2D_Rect rect)
        {
            Util.Check(_pID2D1DCRenderTarget->BindDC(hDC, rect.left, rect.top, rect.right, rect.bottom), "BindDC");
        }

        public unsafe D2D1_DeviceContext GetD2D1_DeviceContext()
        {
            ID2D1DeviceContext* pDeviceContext;
            Util.Check(_pID2D1DCRenderTarget->QueryDeviceContext(&pDeviceContext), "QueryInterface");
            D2D1_DeviceContext deviceContext = new D2D1_DeviceContext();
            deviceContext.Attach(pDeviceContext);
            return deviceContext;
        }
    }
}
