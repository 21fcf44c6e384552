using System;
using System.Reactive.Linq;
using BizTalk.Core.Model.Interface;

namespace BizTalk.Main.Member.Collection.CollectionItem.User
{
    /// <summary>
    /// Dims every user: for rows that cannot be picked.
    /// </summary>
    public class IsListBoxDimmedTrueRule : IUserRxRule<bool>
    {
        public IObservable<bool> GetValueAsObservable(IRxUserModel user)
        {
            return Observable.Return(true);
        }
    }
}
