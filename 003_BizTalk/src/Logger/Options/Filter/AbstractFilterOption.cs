using BizTalk.MVVM;

namespace BizTalk.Logger.Options.Filter
{
    /// <summary>
    /// Base for filters that check one named property of the items.
    /// </summary>
    public abstract class AbstractFilterOption<T> : BaseViewModel, IFilterOption<T>
    {
        private string _propertyName;

        /// <summary>
        /// propertyName names the property of the filtered items whose value the filter checks.
        /// </summary>
        protected AbstractFilterOption(string propertyName)
        {
            _propertyName = propertyName;
        }

        /// <summary>
        /// LogVM uses this name to read the property through reflection.
        /// </summary>
        public string GetProprtyName()
        {
            return _propertyName;
        }

        public abstract bool ApplyFilter(T value);

        public abstract bool IsEmptyFilter();
    }
}
