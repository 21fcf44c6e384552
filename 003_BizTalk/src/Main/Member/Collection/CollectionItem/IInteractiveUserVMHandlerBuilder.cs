/*
 * Builds the handler set that an interactive user row acts with.
 */
using BizTalk.Main.Member.Collection.CollectionItem.User.UserAction.Interface;

namespace BizTalk.Main.Member.Collection.CollectionItem
{
    public interface IInteractiveUserVMHandlerBuilder
    {
        IInteractiveUserVMHandler Create();
    }
}
