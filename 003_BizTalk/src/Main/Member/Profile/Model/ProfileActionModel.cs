/*
 * Base of the clickable profile rows. It adds a user context and a click command to
 * ProfileTextModel; both are protected, so subclasses set them.
 */
using BizTalk.Core.Profile.Context.User;
using System.Windows.Input;

namespace BizTalk.Main.Member.Profile.Model
{
    public abstract class ProfileActionModel : ProfileTextModel
    {
        protected IUserContext _userContext;
        protected ICommand _onBtnClickedItemCommand;
    }
}
