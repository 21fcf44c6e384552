/*
 * Turns a function from a user model to a stream into a rule, so a rule can be written inline.
 * Each GetValueAsObservable call runs the function again for the given user.
 */
using System;
using System.Windows;
using BizTalk.Core.Model.Entity.Interface;
using BizTalk.Core.Model.Interface;

namespace BizTalk.Main.Member.Collection.CollectionItem.User.RxRule
{
    public class DefineRxRule<T> : IUserRxRule<T>
    {
        private readonly Func<IRxUserModel, IObservable<T>> _func;

        public DefineRxRule(Func<IRxUserModel, IObservable<T>> func)
        {
            _func = func;
        }

        public IObservable<T> GetValueAsObservable(IRxUserModel user)
        {
            return _func(user);
        }
    }
}
