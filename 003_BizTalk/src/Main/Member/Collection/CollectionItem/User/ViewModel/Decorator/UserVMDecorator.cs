/*
 * Base of every row layer. It wraps an IInteractiveUserVM, forwards each member to it, and relays
 * its property changes under the same names, so a binding to the layer sees the wrapped row's
 * updates. Construction links the wrapped row's Decorator to this layer. Layers stack, and the
 * chain of Decorator links lets InteractiveUserVM find the outermost one. The layer owns what it
 * wraps: unloading and disposing pass down the chain after the layer's own part. Subclasses add
 * members and may override the space key command and unload.
 */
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
using System.Collections.Generic;
using System.Windows.Input;
using System.Windows.Media;

namespace BizTalk.Main.Member.Collection.CollectionItem.User.ViewModel.Decorator
{
    /// <summary>목록항목이 InteractiveUserVM을 통해 사용자 인터랙션을 수용할 수 있도록 자신이 보유하는 목록항목 뷰모델을 확장하거나 변경합니다.</summary>
    public class UserVMDecorator : ViewModelBase, IInteractiveUserVM, IUserVMDecorator
    {
        /// <summary>
        /// The layer's own flag; IsDisposed reports this value, not the wrapped row's.
        /// </summary>
        protected bool disposedValue = false;
        /// <summary>
        /// Set by subclasses when they subscribe on a read, and reset on unload.
        /// </summary>
        protected bool _isVirtualizingLoad = false;
        /// <summary>
        /// Holds the subscriptions a subclass makes while the row is shown; cleared on unload and
        /// disposed with the layer.
        /// </summary>
        protected readonly CompositeDisposable _disposablesVirtualizingUnload = new CompositeDisposable();
        private IInteractiveUserVM _baseVM;
        /// <summary>
        /// Set by the layer that wraps this one, if there is one.
        /// </summary>
        private IDecoratable _decoratable;

        /// <summary>
        /// Wraps the view model, which points back at this decorator; its changes are told as
        /// this decorator's.
        /// </summary>
        public UserVMDecorator(IInteractiveUserVM baseVM)
        {
            _baseVM = baseVM;
            // For example, wrapping a row in a selectable layer and that layer in a removable one
            // gives row.Decorator = selectable and selectable.Decorator = removable, so the
            // removable layer is outermost.
            _baseVM.Decorator = this;
            _baseVM.PropertyChanged += (sender, e) => RaisePropertyChanged(e.PropertyName);
        }

        public IInteractiveUserVM BaseVM => _baseVM;

        /// <summary>
        /// Kept on the layer itself, not forwarded, so each layer links to the next one out.
        /// </summary>
        public IDecoratable Decorator
        {
            get => _decoratable;
            set => _decoratable = value;
        }

        /// <summary>
        /// Param and Policy are stored on the wrapped row, so every layer in the chain reads and
        /// writes one shared value.
        /// </summary>
        public IUserVmItemParam Param
        {
            get => _baseVM.Param;
            set => _baseVM.Param = value;
        }

        public IUserVMPolicy Policy
        {
            get => _baseVM.Policy;
            set => _baseVM.Policy = value;
        }

        public IUserContext UserContext => _baseVM.UserContext;
        public long Id => _baseVM.Id;
        public bool IsListBoxItemDimmed => _baseVM.IsListBoxItemDimmed;
        public bool IsInoperative => _baseVM.IsInoperative;
        public bool IsGridMember => _baseVM.IsGridMember;
        public SpaceType SpaceType => _baseVM.SpaceType;
        public bool IsBot => _baseVM.IsBot;
        public bool IsFavorite => _baseVM.IsFavorite;
        public string WorkTimeText => _baseVM.WorkTimeText;
        public UserStatus UserStatus => _baseVM.UserStatus;
        public int AdditionalDepartmentCount => _baseVM.AdditionalDepartmentCount;
        public string Title => _baseVM.Title;
        public string SubTitle => _baseVM.SubTitle;
        public string RightSideText => _baseVM.RightSideText;
        public string Description => _baseVM.Description;
        public long ProfileImageSideLength => _baseVM.ProfileImageSideLength;
        public UserBadgeType BadgeType => _baseVM.BadgeType;
        public UserInfoVisibleState UserInfoVisibleState => _baseVM.UserInfoVisibleState;
        public long SpaceId => _baseVM.SpaceId;
        public IEnumerable<string> MatchedTitle => _baseVM.MatchedTitle;
        public IEnumerable<string> MatchedSubTitle => _baseVM.MatchedSubTitle;
        public IEnumerable<string> MatchedDescription => _baseVM.MatchedDescription;
        public IRxUserModel UserModel => _baseVM.UserModel;
        public IRxUserModel UserModelInternal => _baseVM.UserModelInternal;
        public string ToolTip => _baseVM.ToolTip;
        public IRxReadOnlyProperty<ImageSource> RxProfileImage => _baseVM.RxProfileImage;
        public Visibility VacationIconVisiblity => _baseVM.VacationIconVisiblity;
        public bool UseDimmedFilter => _baseVM.UseDimmedFilter;
        public IUserEntity BaseUser => _baseVM.BaseUser;
        public bool IsChatable => _baseVM.IsChatable;
        public ICommand OnItemDoubleClickedCommand => _baseVM.OnItemDoubleClickedCommand;
        public ICommand OnItemProfileClickedCommand => _baseVM.OnItemProfileClickedCommand;
        /// <summary>
        /// Virtual so a layer can give the space key its own command; the other commands always
        /// forward.
        /// </summary>
        public virtual ICommand OnItemSpaceKeyPressedCommand => _baseVM.OnItemSpaceKeyPressedCommand;
        public ICollection<Control> ContextMenuItems => _baseVM.ContextMenuItems;

        public void OnItemLButtonClicked(Window sourceWindow)
        {
            _baseVM.OnItemLButtonClicked(sourceWindow);
        }

        public void OnPreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            _baseVM.OnPreviewMouseLeftButtonUp(sender, e);
        }

        public void OnContextMenuOpening(object sender, ContextMenuEventArgs e)
        {
            _baseVM.OnContextMenuOpening(sender, e);
        }

        public void StartRxTimePerfLog()
        {
            _baseVM.StartRxTimePerfLog();
        }

        public void RaiseItemRemoveButtonClickedAction(Window sourceWindow)
        {
            _baseVM.RaiseItemRemoveButtonClickedAction(sourceWindow);
        }

        /// <summary>
        /// Releases what the decorator held while the row was shown, and the row's own.
        /// </summary>
        public virtual void Virtualizing_Unload()
        {
            _isVirtualizingLoad = false;
            // Clear disposes the subscriptions but leaves the collection usable for the next load,
            // which Dispose would not.
            _disposablesVirtualizingUnload.Clear();
            // Goes on down the chain, so the innermost row drops its own subscriptions too.
            _baseVM.Virtualizing_Unload();
        }

        public bool IsDisposed()
        {
            return disposedValue;
        }

        /// <summary>
        /// The decorator owns the wrapped view model and disposes it with itself.
        /// </summary>
        public void Dispose()
        {
            // A second call does nothing, so through this layer the wrapped row is disposed only
            // once.
            if (disposedValue)
                return;

            disposedValue = true;
            _disposablesVirtualizingUnload.Dispose();
            _baseVM.Dispose();
        }

        public override void Cleanup()
        {
            // MvvmLight's cleanup runs first; then the layer and everything it wraps are disposed.
            base.Cleanup();
            Dispose();
        }
    }
}
