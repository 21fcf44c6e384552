/*
 * A read-only view of a signed-in user's context, profile and settings; AppUser implements it, and
 * there the context is the profile itself.
 */
using BizTalk.Core.Profile.Context.User;
using BizTalk.Core.Profile.User;
using BizTalk.Model;

namespace BizTalk
{
    public interface IAppUserData
    {
        IUserContext UserContext { get; }

        IUserProfile UserProfile { get; }

        UserSettings UserSettings { get; }
    }
}
