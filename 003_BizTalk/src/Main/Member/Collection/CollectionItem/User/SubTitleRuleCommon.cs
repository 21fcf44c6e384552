/*
 * Subtitle rule that shows a user's first department name under their title.
 */
using System.Reactive.Linq;
using System.Reactive.Subjects;
using BizTalk.Connectivity.Util.Service;
using BizTalk.Core.Event.EventArgs;
using BizTalk.Core.Model.Entity.Interface;
using BizTalk.Core.Model.EnumType;
using BizTalk.Core.Model.Interface;
using BizTalk.Core.Profile.Context.User;
using BizTalk.Main.Member.Home.MemberGallery;
using BizTalk.MVVM.GraphVM;
using BizTalk.Util;
using EpBase.Extensions.Rx;
using EpBase.Rx;
using System;

namespace BizTalk.Main.Member.Collection.CollectionItem.User
{
    public class SubTitleRuleCommon : IUserRxRule<string>
    {
        #region Fields

        private readonly IUserContext _userContext;

        #endregion

        #region Constructor

        public SubTitleRuleCommon(IUserContext userContext)
        {
            _userContext = userContext;
        }

        #endregion

        #region Methods

        /// <summary>
        /// The user's main department; the others are counted by AdditionalDepartmentCountRuleCommon.
        /// </summary>
        public IObservable<string> GetValueAsObservable(IRxUserModel user)
        {
            // Shows the first name only: departments A, B and C show A, and the count rule gives
            // 2. No departments give an empty string rather than null.
            return user.RxDepartmentNames.Select(names => names.Count > 0 ? names[0] : string.Empty);
        }

        #endregion
    }
}
