/*
 * A paged source of user ids: GetMoreUserIdListAsync gives the next page, HasMoreItem tells if
 * another exists, and CleanUp rewinds.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace BizTalk.Main.Member.AllList
{
    public interface IGetUserListAsyncMethod
    {
        #region Public Methods

        Task<IEnumerable<long>> GetMoreUserIdListAsync();

        void CleanUp();

        bool HasMoreItem();

        #endregion

        #region Public Properties

        int Limit { set; get; }

        #endregion
    }
}
