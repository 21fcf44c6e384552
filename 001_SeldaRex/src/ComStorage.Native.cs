namespace SeldaRex
{
    public partial class ComStorage
    {
        private unsafe void DestroyNative()
        {
            _pStorage = (IStorage*)Util.Release(_pStorage);
        }

        /// <summary>
        /// Keeps a reference of its own to the storage and lets go of the one held before.
        /// </summary>
        public unsafe void Assign(IStorage* pStorage)
        {
            Util.AddRef(pStorage);
            Util.Release(_pStorage);
            _pStorage = pStorage;
        }
    }
}
