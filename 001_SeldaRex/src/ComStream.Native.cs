namespace SeldaRex
{
    public partial class ComStream
    {
        /// <summary>
        /// Releases the stream and its parent storage; both pointers are null afterwards.
        /// </summary>
        public unsafe void Clear()
        {
            _pStream = (IStream*)Util.Release(_pStream);
            _pParentStorage = (IStorage*)Util.Release(_pParentStorage);
        }

        /// <summary>
        /// Keeps a reference of its own to the stream and lets go of the one held before.
        /// </summary>
        public unsafe void Assign(IStream* pStream)
        {
            Util.AddRef(pStream);
            Util.Release(_pStream);
            _pStream = pStream;
        }

        public unsafe void AssignParentStorage(IStorage* pStorage)
        {
            Util.AddRef(pStorage);
            Util.Release(_pParentStorage);
            _pParentStorage = pStorage;
        }
    }
}
