/*
 * Rule giving a row value for a user as a stream, so the row follows the user's changes.
 */
using System;
using BizTalk.Core.Model.Interface;

namespace BizTalk.Main.Member.Collection.CollectionItem.User
{
    public interface IUserRxRule<out T>
    {
        #region Methods

        IObservable<T> GetValueAsObservable(IRxUserModel user);

        #endregion
    }
}
