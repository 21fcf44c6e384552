using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using BizTalk.Main.Member.Collection.CollectionItem.Interface;

namespace BizTalk.Helper.Member
{
    /// <summary>
    /// Keeps, for each department or workspace, the rows of the members that belong to it.
    /// </summary>
    public interface IBelongCacheManager
    {
        /// <summary>
        /// The rows of the members that belong to the department or workspace of the id.
        /// </summary>
        Task<IEnumerable<IListItemPick>> GetBelongItemsAsync(long id, CancellationToken cancellationToken);
    }
}
