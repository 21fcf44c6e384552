/*
 * Carries a user context and a view model held only as object.
 */
using BizTalk.Core.Profile.Context.User;

namespace BizTalk.Main
{
    public class WindowViewModelParam
    {
        private IUserContext _userContext;
        private object _baseViewModel;
    }
}
