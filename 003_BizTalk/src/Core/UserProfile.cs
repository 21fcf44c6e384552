using BizTalk.Core.Profile.Context.User;
using BizTalk.Core.Service.Interface;

namespace BizTalk.Core.Profile.User
{
    /// <summary>
    /// The signed-in user's profile in the workspace signed in to; it is that user's work context.
    /// </summary>
    public class UserProfile : IUserProfile
    {
        private readonly long _userId;
        private readonly long _spaceId;
        private readonly IUserModelProvider _userModelProvider;

        public UserProfile(long userId, long spaceId)
        {
            _userId = userId;
            _spaceId = spaceId;
            _userModelProvider = new BizTalk.Core.Model.UserModelProvider(this);
        }

        public long UserId => _userId;

        public long SpaceId => _spaceId;

        public IUserModelProvider UserModelProvider => _userModelProvider;

        /// <summary>
        /// The sign-in gives no business card, so the user's is empty.
        /// </summary>
        public string BusinessCardURL => string.Empty;
    }
}
