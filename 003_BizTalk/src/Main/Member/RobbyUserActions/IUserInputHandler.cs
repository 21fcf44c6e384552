/*
 * Something a user input can trigger, plus whether it may run now.
 */
using EpBase.Rx;

namespace BizTalk.Main.Member.RobbyUserActions
{
    public interface IUserInputHandler
    {
        IRxReadOnlyProperty<bool> RxCanExecute { get; }
        void Execute(UserInputInfo userActionInfo);
    }
}
