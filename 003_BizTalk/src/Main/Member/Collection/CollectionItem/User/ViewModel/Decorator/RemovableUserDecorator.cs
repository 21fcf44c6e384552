/*
 * Adds a remove button command to a wrapped row, using the handler given at construction. The
 * command is made on first read and cached. It can run while the handler's stream for the user
 * allows it, and it hands the handler this decorator together with the click's window and input
 * type Mouse. Every other member forwards to the wrapped row through UserVMDecorator.
 */
using System.Windows;
using System.Windows.Input;
using BizTalk.Core.Model.Entity.Interface;
using BizTalk.Core.Model.Interface;
using BizTalk.Core.Profile.Context.User;
using BizTalk.Main.Member.Chat.ChatRoom.ViewModel.RegistedChatRoom;
using BizTalk.Main.Member.Collection.CollectionItem.Interface;
using BizTalk.Main.Member.Collection.CollectionItem.User.Policy;
using BizTalk.Main.Member.Collection.CollectionItem.User.RxRule;
using BizTalk.Main.Member.Collection.CollectionItem.User.UserAction.Handler.Interface;
using BizTalk.Main.Member.Collection.CollectionItem.User.UserAction.Interface;
using BizTalk.Main.Member.Collection.CollectionItem.User.ViewModel.Decorator.Interface;
using BizTalk.Main.Member.Invite;
using BizTalk.Main.Member.Profile.RequestSource.Interface;
using BizTalk.Main.Member.Profile.ViewModel.Profile.Building;
using EpBase.Rx;
using GalaSoft.MvvmLight;
using static EpBase.Rx.RxHelper;

namespace BizTalk.Main.Member.Collection.CollectionItem.User.ViewModel.Decorator
{
    /// <summary>제거가 가능한 종류의 유저에 대한 목록항목 뷰모델.</summary>
    public class RemovableUserDecorator : UserVMDecorator, IRemovableUserDecorator
    {
        private readonly IUserInputHandler _itemRemoveButtonClickedHandler;
        private ICommand _onItemRemoveButtonClickedCommand;

        public RemovableUserDecorator(IInteractiveUserVM baseVM, IUserInputHandler itemRemoveButtonClickedHandler) : base(baseVM)
        {
            _itemRemoveButtonClickedHandler = itemRemoveButtonClickedHandler;
        }

        /// <summary>
        /// Passing this layer, not the row it wraps, lets the handler cast the row it gets to
        /// IRemovableUserDecorator.
        /// </summary>
        public ICommand OnItemRemoveButtonClickedCommand => _onItemRemoveButtonClickedCommand ?? (_onItemRemoveButtonClickedCommand = new RxCommand<Window>(_itemRemoveButtonClickedHandler.ObservableCanExecute(UserModel),
            window => _itemRemoveButtonClickedHandler.Execute(new UserInputInfo(window, UserInputType.Mouse), this)));
    }
}
