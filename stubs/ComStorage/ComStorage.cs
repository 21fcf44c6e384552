// Stand-in for Windows' COM base interfaces (IUnknown, IStream, IStorage) that SeldaRex points at.
// Each interface is a block of native memory holding a handle to the managed object behind it and
// a reference count; the last Release frees the block and disposes the object. IStream reads and
// seeks a managed System.IO.Stream.
using System;
using System.IO;
using System.Runtime.InteropServices;

namespace SeldaRex
{
    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct IUnknown
    {
        private IntPtr _target;
        private int _refCount;

        public static IntPtr Create(object target)
        {
            IUnknown* p = (IUnknown*)Marshal.AllocHGlobal(sizeof(IUnknown));
            p->_target = GCHandle.ToIntPtr(GCHandle.Alloc(target));
            p->_refCount = 1;
            return (IntPtr)p;
        }

        public object Target => GCHandle.FromIntPtr(_target).Target;

        public uint AddRef()
        {
            return (uint)++_refCount;
        }

        public uint Release()
        {
            int count = --_refCount;
            if (count == 0)
            {
                GCHandle handle = GCHandle.FromIntPtr(_target);
                (handle.Target as IDisposable)?.Dispose();
                handle.Free();
                fixed (IUnknown* self = &this)
                {
                    Marshal.FreeHGlobal((IntPtr)self);
                }
            }
            return (uint)count;
        }
    }

    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct IStream
    {
        private IUnknown _unknown;

        /// <summary>A stream over a managed Stream, with one reference held by the caller.</summary>
        public static IStream* Create(Stream stream)
        {
            return (IStream*)IUnknown.Create(stream);
        }

        public uint AddRef() => _unknown.AddRef();
        public uint Release() => _unknown.Release();

        public int Read(byte* pv, uint cb, uint* pcbRead)
        {
            Stream stream = (Stream)_unknown.Target;
            byte[] buffer = new byte[cb];
            int read = stream.Read(buffer, 0, (int)cb);
            Marshal.Copy(buffer, 0, (IntPtr)pv, read);
            if (pcbRead != null)
                *pcbRead = (uint)read;
            return read == cb ? 0 : 1; // S_OK, or S_FALSE at the end of the stream
        }

        public int Seek(long dlibMove, uint dwOrigin, ulong* plibNewPosition)
        {
            long position = ((Stream)_unknown.Target).Seek(dlibMove, (SeekOrigin)dwOrigin);
            if (plibNewPosition != null)
                *plibNewPosition = (ulong)position;
            return 0;
        }
    }

    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct IStorage
    {
        private IUnknown _unknown;

        public uint AddRef() => _unknown.AddRef();
        public uint Release() => _unknown.Release();
    }
}
