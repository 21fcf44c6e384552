using System.Linq;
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
        /// The context of a signed-in user of the team; null when no one is signed in to it.
        /// </summary>
        internal static IUserContext SignedInUserOfTeam(long teamId)
        {
            return Current is App app ? app._appUsers.Values.Select(appUser => appUser.UserContext).FirstOrDefault(context => context.SpaceId == teamId) : null;
        }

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
