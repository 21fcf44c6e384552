/*
 * Rule like IUserRxRule whose value can also depend on the row, not only on the user.
 */
using System;
using BizTalk.Core.Model.Interface;

namespace BizTalk.Main.Member.Collection.CollectionItem.User
{
    public interface IUserVmRxRule<out T>
    {
        #region Methods

        IObservable<T> Define(IUserVM userVM, IRxUserModel user);

        #endregion
    }
}
