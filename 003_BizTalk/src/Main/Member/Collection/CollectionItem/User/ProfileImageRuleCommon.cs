/*
 * Image rule that turns the user's profile image address into an image as the address changes.
 * ToImageSource is shared with the chat member rule.
 */
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Windows.Media;
using BizTalk.Core.Event.EventArgs;
using BizTalk.Core.Model.Entity.Interface;
using BizTalk.Core.Model.Interface;
using BizTalk.Core.Profile.Context.User;
using BizTalk.Util;
using EpBase.Extensions.Rx;
using EpBase.Rx;
using System;
using System.Windows.Media.Imaging;

namespace BizTalk.Main.Member.Collection.CollectionItem.User
{
    public class ProfileImageRuleCommon : IUserRxRule<ImageSource>
    {
        #region Fields
        private readonly IUserContext _userContext;
        #endregion

        #region Constructor

        public ProfileImageRuleCommon(IUserContext userContext)
        {
            _userContext = userContext;
        }

        #endregion

        #region Methods

        public IObservable<ImageSource> GetValueAsObservable(IRxUserModel user)
        {
            // Each new address gives a new image object.
            return user.RxProfileImageUrl.Select(ToImageSource);
        }

        /// <summary>
        /// Null for a user without an image, so the view shows its default one.
        /// </summary>
        internal static ImageSource ToImageSource(string url)
        {
            if (string.IsNullOrEmpty(url))
                return null;

            // RelativeOrAbsolute accepts both kinds of address; a string that is not a valid URI
            // throws here.
            return new BitmapImage(new Uri(url, UriKind.RelativeOrAbsolute));
        }

        #endregion
    }
}
