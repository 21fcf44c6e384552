/*
 * A rule that gives every user the same fixed text as one value; a null text is passed on as null.
 */
using BizTalk.Core.Model.Interface;
using System;
using System.Reactive.Linq;

namespace BizTalk.Main.Member.Collection.CollectionItem.User.RxRule
{
    public class TextRule : IUserRxRule<string>
    {
        private readonly string _text;

        public TextRule(string text)
        {
            _text = text;
        }

        public IObservable<string> GetValueAsObservable(IRxUserModel user)
        {
            return Observable.Return(_text);
        }
    }
}
