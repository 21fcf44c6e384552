using BizTalk.Core.Profile.Context.User;
using BizTalk.Core.Profile.User;

namespace BizTalk
{
    public partial class App
    {
        /// <summary>
        /// The profile of the signed-in user who works in the program now; null when no one does.
        /// </summary>
        public static IUserProfile Profile => UserData?.UserProfile;

        /// <summary>
        /// The context, profile and settings of the signed-in user who works in the program now;
        /// null when no one does.
        /// </summary>
        public static IAppUserData UserData
        {
            get
            {
                var context = UserContext.CurrentContext;
                return context != null && Current is App app && app._appUsers.TryGetValue(context.UserId, out var appUser) ? appUser : null;
            }
        }
    }
}
