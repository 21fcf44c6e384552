/*
 * Wraps an IWICImagingFactory and adds managed entry points. Decoders can be made from a .NET
 * Stream or from a ComStream, and an image file path can be handed to native code as a UTF-16
 * buffer. The DISPOSAL_METHODS enum lists four values, 0 to 3, on a UInt32 base.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;

namespace SeldaRex
{
    public enum DISPOSAL_METHODS : UInt32
    {
        DM_UNDEFINED   = 0,
        DM_NONE        = 1,
        DM_BACKGROUND  = 2,
        DM_PREVIOUS    = 3
    }

    public partial class WicImagingFactory : IDisposable
    {
        //************************************************************
        //*                                                          *
        //*    Predefined methods, operators, and property accessors *
        //*                                                          *
        //************************************************************

        //************************************************************
        //*                                                          *
        //*    Methods                                               *
        //*                                                          *
        //************************************************************
        public WicBitmapDecoder CreateDecoderFromStream(Stream stream)
        {
            // Forwards unchanged to CreateDecoderFromReadOnlyStream.
            return CreateDecoderFromReadOnlyStream(stream);
        }

        public unsafe WicBitmapDecoder CreateDecoderFromStream(ComStream stream)
        {
            // The decoder is built first from the raw IStream, then given the stream's parent
            // IStorage as its dependency object. A stream with no parent passes null.
            WicBitmapDecoder decoder = CreateDecoderFromStream(stream.Get_IStream());
            decoder.AssignDependencyDataObject((IUnknown*)stream.Get_ParentIStorage());
            return decoder;
        }

        public unsafe void ImageFileToClipboard(string filePath)
        {
            IntPtr pMem;   // To marshall string
            // StringToHGlobalUni allocates a null-terminated UTF-16 copy in unmanaged memory, and
            // FreeHGlobal releases it after the native call. The char* must therefore not be kept
            // past this method.
            pMem = Marshal.StringToHGlobalUni(filePath);
            char* fp = (char*)pMem.ToPointer();
            ImageFileToClipboard(fp);
            Marshal.FreeHGlobal((IntPtr)fp);
        }

        //************************************************************
        //*                                                          *
        //*    Data Members                                          *
        //*                                                          *
        //************************************************************
        private unsafe IWICImagingFactory* _pIWICFactory;

        /// <summary>
        /// Only the disposing branch calls DestroyNative.
        /// </summary>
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
