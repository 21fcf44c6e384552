/*
 * Something that shows a user badge.
 */
using BizTalk.Core.Model.EnumType;

namespace BizTalk.Main.Member.Collection.CollectionItem.User
{
    public interface ISupportUserBadgeType
    {
        #region Properties

        UserBadgeType BadgeType { get; }

        #endregion
    }
}
