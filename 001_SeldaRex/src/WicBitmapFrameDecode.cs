using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

namespace SeldaRex
{
    public class WicBitmapFrameDecode : WicBitmapSource
    {
        //************************************************************
        //*                                                          *
        //*    Predefined methods, operators, and property accessors *
        //*                                                          *
        //************************************************************
        public WicBitmapFrameDecode()
        {
        }

        /// <summary>
        /// Private and empty; Dispose below binds to it, not to the base method.
        /// </summary>
        private void DestroyNative()
        {
        }

        //************************************************************
        //*                                                          *
        //*    Methods                                               *
        //*                                                          *
        //************************************************************
        public unsafe void Attach(IWICBitmapFrameDecode* pIWICBitmapFrameDecode)
        {
            // IWICBitmapFrameDecode derives from IWICBitmapSource, so this upcast is valid.
            base.Attach((IWICBitmapSource*)pIWICBitmapFrameDecode);
        }

        // The reason I did not use overriding here with a diffrent return type, 
        // is that it causes problems since the base class returns
        // a pointer to the base class and the compiler gets confused.
        public unsafe IWICBitmapFrameDecode* Get_IWICBitmapFrameDecode()
        {
            // Correct only if the source was attached as a frame decode.
            return (IWICBitmapFrameDecode*)_pIBitmapSource;
        }

        /// <summary>
        /// The reader of this frame's metadata; it keeps the frame alive while it lives.
        /// </summary>
        public unsafe WICMetadataQueryReader GetMedataDataQueryReader()
        {
            IWICMetadataQueryReader* pReader;
            Util.Check(Get_IWICBitmapFrameDecode()->GetMetadataQueryReader(&pReader), "GetMetadataQueryReader");
            WICMetadataQueryReader reader = new WICMetadataQueryReader();
            reader.Attach(pReader, (IUnknown*)_pIBitmapSource);
            return reader;
        }

        //************************************************************
        //*                                                          *
        //*    Data Members                                          *
        //*                                                          *
        //************************************************************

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
                    // Base cleanup runs even when DestroyNative throws.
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
