/*
 * The set of rules a user row is shown by. Each rule gives one displayed value, such as image,
 * title, badge or dimming, as a stream from the user model; the dim rule also sees the row.
 */
using System.Windows;
using System.Windows.Media;
using BizTalk.Core.Event.EventArgs;
using BizTalk.Core.Model.Interface;
using BizTalk.Core.Profile.Context.User;

namespace BizTalk.Main.Member.Collection.CollectionItem.User
{
    public interface IUserVMPolicy
    {
        IUserRxRule<ImageSource> ProfileImageRule { get; }
        IUserVmRxRule<bool> IsListBoxItemDimmedRule { get; }
        IUserRxRule<int> AdditionalDepartmentCountRule { get; }
        IUserRxRule<string> TitleRule { get; }
        IUserRxRule<string> SubTitleRule { get; }
        IUserRxRule<string> RightSideTextRule { get; }
        IUserRxRule<string> DescriptionRule { get; }
        IUserRxRule<UserBadgeType> BadgeTypeRule { get; }
        IUserRxRule<Visibility> VacationIconVisibilityRule { get; }
        /// <summary>
        /// Null for rows that show no working hours.
        /// </summary>
        IUserRxRule<string> WorkTimeTextRule { get; }
        IUserRxRule<bool> UseDimmedFilterRule { get; }
        /// <summary>
        /// A plain number, not a rule, so every row of a policy gets the same image size.
        /// </summary>
        long ProfileImageSideLength { get; }
        
        IUserRxRule<string> ToolTip { get; }
    }
}
