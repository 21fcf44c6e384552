/*
 * The read-only set of handlers a row takes: one for each kind of input, plus one for the context
 * menu.
 */
namespace BizTalk.Main.Member.Collection.CollectionItem.User.UserAction.Interface
{
    public interface IInteractiveUserVMHandler
    {
        IUserInputContextMenuHandler ContextMenuHandler { get; }
        IUserInputHandler ItemDoubleClicked { get; }
        IUserInputHandler ItemProfileImageClicked { get; }
        IUserInputHandler ItemProfileImageKeyDown { get; }
        IUserInputHandler ItemSingleClicked { get; }
    }
}
