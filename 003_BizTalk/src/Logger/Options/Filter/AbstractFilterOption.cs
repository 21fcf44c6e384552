using BizTalk.MVVM;

namespace BizTalk.Logger.Options.Filter
{
    public abstract class AbstractFilterOption<T> : BaseViewModel, IFilterOption<T>
    {
        private string _propertyName;

        public abstract bool ApplyFilter(T value);

        public abstract bool IsEmptyFilter();
    }
}
