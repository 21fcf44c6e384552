/*
 * A rule that gives every user the same length, set at construction, as a single value that never
 * changes.
 */
using BizTalk.Core.Model.Interface;
using System;
using System.Reactive.Linq;

namespace BizTalk.Main.Member.Collection.CollectionItem.User.RxRule
{
    public class LengthRuleCommon : IUserRxRule<long>
    {
        private readonly long _length;

        public LengthRuleCommon(long length)
        {
            _length = length;
        }

        public IObservable<long> GetValueAsObservable(IRxUserModel user)
        {
            return Observable.Return(_length);
        }
    }
}
