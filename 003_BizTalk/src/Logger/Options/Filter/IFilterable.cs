/*
 * Marks an item that a filter can hide by setting IsFiltered.
 */
namespace BizTalk.Logger.Options.Filter
{
    public interface IFilterable
    {
        bool IsFiltered { get; set; }
    }
}
