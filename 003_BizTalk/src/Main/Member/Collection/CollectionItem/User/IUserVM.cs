using System;
using System.Collections.Generic;
using System.ComponentModel;
using BizTalk.Core.Model.Entity.Interface;
using BizTalk.Core.Model.EnumType;
using BizTalk.Core.Model.Interface;
using BizTalk.Core.Profile.Context.User;
using BizTalk.Core.Util.Disposable;
using BizTalk.MVVM;

namespace BizTalk.Main.Member.Collection.CollectionItem.User
{
    /// <summary>
    /// User row view model; its display values come from an IUserVMPolicy.
    /// </summary>
    public interface IUserVM : IDisposable, INotifyPropertyChanged, IVirtualizingViewModel, IUserProfileImageVM, ISupportUserBadgeType
    {
        #region "Core 
        
        IUserContext UserContext { get; }

        #endregion

    #region "Properties 

        /// <summary>
        /// 사용자 id
        /// </summary>
        long Id { get; }

        /// <summary>
        /// Dims the row itself; UseDimmedFilter dims only the image.
        /// </summary>
        bool IsListBoxItemDimmed { get; }
        bool IsInoperative { get; }

        /// <summary>
        /// 현재 스페이스 멤버인지
        /// </summary>
        bool IsGridMember { get; }

        /// <summary>
        /// 스페이스 타입
        /// </summary>
        SpaceType SpaceType { get; }

        bool IsBot { get; }
        bool IsFavorite { get; }
        UserStatus UserStatus { get; }
        int AdditionalDepartmentCount { get; }
        string Title { get; }
        
        /// <summary>
        /// offline 상태 display name + 소속부서 등을 포함하는 문자열
        /// </summary>
        string SubTitle { get; }
        string RightSideText { get; }
        string Description { get; }

        /// <summary>
        /// The working hours as the policy's work-time rule tells them; null without that rule.
        /// </summary>
        string WorkTimeText { get; }
        long ProfileImageSideLength { get; }
        /// <summary>
        /// Re-declared with new, so IUserVM.BadgeType and ISupportUserBadgeType.BadgeType are
        /// separate members for implementers.
        /// </summary>
        new UserBadgeType BadgeType { get; }
        UserInfoVisibleState UserInfoVisibleState { get; }
        long SpaceId { get; }
        IEnumerable<string> MatchedTitle { get; }
        IEnumerable<string> MatchedSubTitle { get; }
        IEnumerable<string> MatchedDescription { get; }
        IRxUserModel UserModel { get; }
        /// <summary>
        /// Model behind UserModel; the two can differ.
        /// </summary>
        IRxUserModel UserModelInternal { get; }
        string ToolTip { get; }
        IUserVmItemParam Param { get; set; }

        /// <summary>
        /// The rules the row is shown by; a new policy shows it anew.
        /// </summary>
        IUserVMPolicy Policy { get; set; }
        
        #endregion

        #region Methods

        bool IsDisposed();

        #endregion
    }
}
