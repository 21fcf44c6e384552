using BizTalk.Core.Model.Entity.Interface;
using BizTalk.Main.Member.Collection.CollectionItem.User.ViewModel;

namespace BizTalk.Main.Member.Collection.CollectionItem.User.UserAction
{
    public sealed class OpenConversationExceptDimmedUserAction : UserActionTarget
    {
        /// <summary>
        /// Delegates to the deactivated-user variant and adds the dimmed check on top.
        /// </summary>
        private readonly OpenConversationExceptDeactivatedUserAction _superAction;
    }
}
