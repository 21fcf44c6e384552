using System.Windows;
using BizTalk.Core.Model.Entity.Interface;
using BizTalk.Core.Model.Interface;
using BizTalk.Core.Profile.Context.User;

namespace BizTalk.Main.Member.Collection.CollectionItem.User.RxRule
{
    /// <summary>
    /// The badge decision depends on _hostId together with the current user context.
    /// </summary>
    public class BadgeTypeRuleTaskUser : IUserRxRule<UserBadgeType>
    {
        private readonly IUserContext _userContext;
        private readonly long _hostId;
    }
}
