/*
 * Contract for a filter that names the property it reads and tests one value.
 */
namespace BizTalk.Logger.Options.Filter
{
    public interface IFilterOption<in T>
    {
        string GetProprtyName();

        bool ApplyFilter(T value);

        bool IsEmptyFilter();
    }
}
