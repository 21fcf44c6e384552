// Stand-in for EpBase.Util (an outside library that no registry serves): an instance made on
// first use.
namespace EpBase.Util
{
    public class InstanceFactory<T> where T : new()
    {
        private T _instance;
        private bool _created;

        public T Instance
        {
            get
            {
                if (!_created)
                {
                    _instance = new T();
                    _created = true;
                }
                return _instance;
            }
        }
    }
}
