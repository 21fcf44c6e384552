using System.Collections.Generic;
using BizTalk.Core.Model;
using BizTalk.Core.Profile.Context.User;
using BizTalk.Core.Profile.User;
using BizTalk.Core.Service.Interface;
using BizTalk.Main;
using BizTalk.Model;
using SignIn;

namespace BizTalk.Tests
{
    /// <summary>
    /// Signs a user in to workspace 1 as the sign-in stand-in does, and makes the main window's
    /// view model. Stands in for the sign-in through the login view models.
    /// </summary>
    internal static class SignedIn
    {
        private class Profile : IUserProfile
        {
            public long UserId { get; set; }
            public long SpaceId => 1;
            public IUserModelProvider UserModelProvider { get; set; }
            public string BusinessCardURL => null;
        }

        private static readonly Dictionary<string, long> _userIds = new Dictionary<string, long>();

        public static MainWindowVM As(string email)
        {
            if (!_userIds.TryGetValue(email, out long userId))
                _userIds[email] = userId = 900001 + _userIds.Count;
            var profile = new Profile { UserId = userId };
            profile.UserModelProvider = new UserModelProvider(profile);
            MemberDirectoryService.Instance.AddSignedInUser(profile.SpaceId, userId, email);
            UserContext.CurrentContext = profile;
            return new MainWindowVM(profile, new UserSettings());
        }
    }
}
