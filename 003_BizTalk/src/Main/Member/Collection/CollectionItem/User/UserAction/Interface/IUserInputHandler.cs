/*
 * Handles one kind of row input: Execute gets the input's details and the row the input came from.
 */
using BizTalk.Core.Model.Interface;
using BizTalk.Main.Member.Collection.CollectionItem.Interface;

namespace BizTalk.Main.Member.Collection.CollectionItem.User.UserAction.Interface
{
    public interface IUserInputHandler : IInputHandler<IRxUserModel>
    {
        void Execute(UserInputInfo userInputInfo, IInteractiveUserVM user);
    }
}
