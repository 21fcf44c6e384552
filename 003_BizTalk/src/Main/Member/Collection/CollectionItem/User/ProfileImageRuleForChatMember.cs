/*
 * Image rule for chat member rows; it builds the image the same way the common rule does.
 */
using System.Reactive.Linq;
using System.Windows.Media;
using BizTalk.Connectivity.Util.Service;
using BizTalk.Core.Model.Entity.Interface;
using BizTalk.Core.Model.Interface;
using BizTalk.Core.Profile.Context.User;
using BizTalk.Util;
using EpBase.Extensions.Rx;
using EpBase.Rx;
using System;

namespace BizTalk.Main.Member.Collection.CollectionItem.User
{
    public class ProfileImageRuleForChatMember : IUserRxRule<ImageSource>
    {
        #region Fields

        private readonly IUserContext _userContext;
        #endregion

        #region Constructor

        public ProfileImageRuleForChatMember(IUserContext userContext)
        {
            _userContext = userContext;
        }

        #endregion

        #region Methods

        public IObservable<ImageSource> GetValueAsObservable(IRxUserModel user)
        {
            // Uses the common rule's conversion, so both rules give the same image for a user: an
            // empty or missing address gives null, and any other address gives a bitmap.
            return user.RxProfileImageUrl.Select(ProfileImageRuleCommon.ToImageSource);
        }

        #endregion
    }
}
