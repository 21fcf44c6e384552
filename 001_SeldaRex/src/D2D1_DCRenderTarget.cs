/*
 * Extends D2D_RenderTarget with its own ID2D1DCRenderTarget pointer, set to null at construction,
 * and chains disposal to the base class.
 */
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

namespace SeldaRex
{
    public partial class D2D1_DCRenderTarget : D2D_RenderTarget
    {
        //************************************************************
        //*                                                          *
        //*               Construction / Destruction                 *                                   *
        //*                                                          *
        //************************************************************
        public unsafe D2D1_DCRenderTarget()
        {
            // This field is separate from the base's ID2D1RenderTarget pointer, so the two are set
            // independently of each other.
            _pID2D1DCRenderTarget = null;
        }

        //************************************************************
        //*                                                          *
        //*               Public Methods                             *
        //*                                                          *
        //************************************************************

        //************************************************************
        //*                                                          *
        //*                Private / Protected Methods               *
        //*                                                          *
        //************************************************************
        private unsafe ID2D1DCRenderTarget* _pID2D1DCRenderTarget;

        /// <summary>
        /// The finally block makes base.Dispose(true) run even when DestroyNative throws, so the
        /// base's own cleanup is never skipped. With disposing false, only the base is called.
        /// DestroyNative runs before the base cleanup, so this class's state is handled while the
        /// base is still intact.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    DestroyNative();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }
    }
}
