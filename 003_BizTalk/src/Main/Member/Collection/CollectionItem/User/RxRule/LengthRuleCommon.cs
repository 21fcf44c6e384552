using BizTalk.Core.Model.Interface;

namespace BizTalk.Main.Member.Collection.CollectionItem.User.RxRule
{
    public class LengthRuleCommon : IUserRxRule<long>
    {
        /// <summary>
        /// Holds a fixed length for every user.
        /// </summary>
        private readonly long _length;
    }
}
