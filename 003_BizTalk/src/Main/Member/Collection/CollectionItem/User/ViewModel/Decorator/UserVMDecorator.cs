using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Windows;
using System.Windows.Controls;
using BizTalk.Core.Model.Entity.Interface;
using BizTalk.Core.Model.EnumType;
using BizTalk.Core.Model.Interface;
using BizTalk.Core.Profile.Context.User;
using BizTalk.Main.Member.Chat.ChatRoom.ViewModel.RegistedChatRoom;
using BizTalk.Main.Member.Collection.CollectionItem.Interface;
using BizTalk.Main.Member.Collection.CollectionItem.User.UserAction.Interface;
using BizTalk.Main.Member.Collection.CollectionItem.User.ViewModel.Decorator.Interface;
using BizTalk.Main.Member.Invite;
using BizTalk.Main.Member.Profile.RequestSource.Interface;
using BizTalk.Main.Member.Profile.ViewModel.Profile.Building;
using EpBase.Rx;
using GalaSoft.MvvmLight;

namespace BizTalk.Main.Member.Collection.CollectionItem.User.ViewModel.Decorator
{
    /// <summary>목록항목이 InteractiveUserVM을 통해 사용자 인터랙션을 수용할 수 있도록 자신이 보유하는 목록항목 뷰모델을 확장하거나 변경합니다.</summary>
    public class UserVMDecorator : ViewModelBase, IInteractiveUserVM, IUserVMDecorator
    {
        protected bool disposedValue = false;
        protected bool _isVirtualizingLoad = false;
        /// <summary>
        /// Same virtualizing-lifetime rule as UserVM. The decorator owns its own disposables,
        /// separate from those of the wrapped view model.
        /// </summary>
        protected readonly CompositeDisposable _disposablesVirtualizingUnload = new CompositeDisposable();
        /// <summary>
        /// The wrapped view model. Interactive members forward to it unless a decorator overrides
        /// them.
        /// </summary>
        private IInteractiveUserVM _baseVM;
        private IDecoratable _decoratable;
    }
}
