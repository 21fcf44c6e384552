/*
 * Opens the conversation with a row's user through the base class's OpenConversation. This is
 * allowed only when the user is chatable, is not a bot unless IsMyActionBot is true, and has a
 * visible state that does not count as invisible.
 */
using BizTalk.Core.Model.Entity.Interface;
using BizTalk.Core.Model.EnumType;
using BizTalk.Main.Member.Collection.CollectionItem.User.UserAction.Interface;

namespace BizTalk.Main.Member.Collection.CollectionItem.User.UserAction
{
    public sealed class DefaultOpenConversationUserAction : UserActionTarget
    {
        protected override bool GetCanExecute(IInteractiveUserVM userVM)
        {
            // A null IsMyActionBot counts as false here.
            var isMyActionBot = userVM.BaseUser.IsMyActionBot == true;
            var isNotBotOrMyActionBot = userVM.IsBot == false || isMyActionBot;
            var isChatable = userVM.IsChatable == true;
            var isDimmed = userVM.UserInfoVisibleState.IsInvisible();

            return isNotBotOrMyActionBot && isChatable && !isDimmed;
        }

        protected override bool Do(UserInputInfo userActionInfo, IInteractiveUserVM interactiveUserVM)
        {
            return OpenConversation(userActionInfo, interactiveUserVM);
        }
    }
}
