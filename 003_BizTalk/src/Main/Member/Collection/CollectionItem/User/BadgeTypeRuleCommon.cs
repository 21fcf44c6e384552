using BizTalk.Core.Model.EnumType;
using BizTalk.Core.Model.Interface;
using BizTalk.Core.Profile.Context.User;

namespace BizTalk.Main.Member.Collection.CollectionItem.User
{
    /// <summary>
    /// Badge rule for the general lists, decided relative to the current user context.
    /// </summary>
    public class BadgeTypeRuleCommon : IUserRxRule<UserBadgeType>
    {
        #region Fields

        private readonly IUserContext _userContext;

        #endregion
    }
}
