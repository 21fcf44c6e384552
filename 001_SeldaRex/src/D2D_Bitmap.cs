/*
 * Holds one ID2D1Bitmap pointer, null until attached, exposed raw for native calls or as an
 * IntPtr. Dispose() runs DestroyNative and suppresses finalization.
 */
using System;
using System.Runtime.InteropServices;

namespace SeldaRex
{
    public partial class D2D_Bitmap : IDisposable
    {
        private unsafe ID2D1Bitmap* _pD2D1Bitmap;

        public unsafe D2D_Bitmap()
        {
            _pD2D1Bitmap = null;
        }

        public unsafe ID2D1Bitmap* Get_ID2D1Bitmap()
        {
            return _pD2D1Bitmap;
        }

        public unsafe IntPtr NativeInterfacePtr()
        {
            // Returns IntPtr.Zero while nothing is attached.
            return (IntPtr)_pD2D1Bitmap;
        }

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                DestroyNative();
            }
        }
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
