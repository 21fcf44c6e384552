// Stand-in for EpBase (an outside library that no registry serves): the contract of a collection
// that a virtualizing list asks for more items while it has more to give.
using System.Threading.Tasks;

namespace EpBase
{
    public interface ISupportIncrementalLoading
    {
        bool HasMoreItems { get; }
    }

    /// <summary>
    /// A running load whose outcome is a TResult.
    /// </summary>
    public class AsyncOperation<TResult>
    {
        public AsyncOperation(Task<TResult> task)
        {
            Task = task;
        }

        public Task<TResult> Task { get; }
    }

    /// <summary>
    /// The outcome of one load of more items.
    /// </summary>
    public struct LoadMoreItemsResult
    {
        public LoadMoreItemsResult(uint count)
        {
            Count = count;
        }

        /// <summary>
        /// How many items the load added.
        /// </summary>
        public uint Count { get; }
    }
}
