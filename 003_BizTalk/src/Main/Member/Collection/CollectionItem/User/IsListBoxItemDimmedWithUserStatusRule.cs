/*
 * Dim rule that dims a row while its user is deactivated or withdrawn; other statuses leave it
 * undimmed.
 */
using System.Reactive.Linq;
using System.Reactive.Subjects;
using BizTalk.Connectivity.Util.Service;
using BizTalk.Core.Model.Entity.Interface;
using BizTalk.Core.Model.EnumType;
using BizTalk.Core.Model.Interface;
using BizTalk.Core.Profile.Context.User;
using BizTalk.Util;
using EpBase.Extensions.Rx;
using EpBase.Rx;
using System;

namespace BizTalk.Main.Member.Collection.CollectionItem.User
{
    public class IsListBoxItemDimmedWithUserStatusRule : IUserVmRxRule<bool>
    {
        #region Fields

        private readonly IUserContext _userContext;

        #endregion

        #region Constructor

        public IsListBoxItemDimmedWithUserStatusRule(IUserContext userContext)
        {
            _userContext = userContext;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Deactivated and withdrawn users are dimmed.
        /// </summary>
        public IObservable<bool> Define(IUserVM userVM, IRxUserModel user)
        {
            // Follows status changes, so a user whose status turns Deactivated becomes dimmed
            // without the row being rebuilt. The row argument is not used.
            return user.RxStatus.Select(status => status == UserStatus.Deactivated || status == UserStatus.Withdrawal);
        }

        #endregion
    }
}
