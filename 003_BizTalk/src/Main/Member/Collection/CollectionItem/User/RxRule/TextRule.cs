using BizTalk.Core.Model.Interface;

namespace BizTalk.Main.Member.Collection.CollectionItem.User.RxRule
{
    public class TextRule : IUserRxRule<string>
    {
        /// <summary>
        /// Holds a fixed text for every user.
        /// </summary>
        private readonly string _text;
    }
}
