using BizTalk.Core.Model.Entity.Interface;
using BizTalk.Core.Model.Entity.Interface.ChatMember;
using BizTalk.Core.Model.EnumType;
using BizTalk.Core.Model.Interface;
using GalaSoft.MvvmLight;

namespace BizTalk.Main.Member.Collection.CollectionItem.User
{
    /// <summary>
    /// Badge rule with a leader flag fixed at construction.
    /// </summary>
    public class BadgeTypeRuleForLeader : IUserRxRule<UserBadgeType>
    {
        #region Fields

        private readonly bool _isLeader;

        #endregion
    }
}
