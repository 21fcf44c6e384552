/*
 * Adds a favorite button to a wrapped row. Its visibility comes from a rule and its click from a
 * handler, both given at construction. The rule is subscribed on the first read of
 * FavoriteButtonVisibility and kept in the decorator's unload disposables, so unloading drops the
 * subscription and the next read subscribes again. Until the rule gives a value, the button is
 * Collapsed.
 */
using System.Windows;
using System.Windows.Input;
using BizTalk.Common.Setting.Context.MessengerTabSetting;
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
using System;

namespace BizTalk.Main.Member.Collection.CollectionItem.User.ViewModel.Decorator
{
    /// <summary>즐겨찾기 유저들을 위한 뷰모델.</summary>
    public class FavoriteUserDecorator : UserVMDecorator, IFavoriteUserDecorator
    {
        private readonly IUserInputHandler _onItemFavoriteClickedHandler;
        private readonly IUserRxRule<Visibility> _favoriteButtonVisibilityRule;
        private bool _favoriteButtonVisibilityLoaded = false;
        private Visibility _favoriteButtonVisibility = Visibility.Collapsed;
        private ICommand _onItemFavoriteClickedCommand;

        public FavoriteUserDecorator(IInteractiveUserVM baseVM, IUserInputHandler onItemFavoriteClickedHandler, IUserRxRule<Visibility> favoriteButtonVisibilityRule) : base(baseVM)
        {
            _onItemFavoriteClickedHandler = onItemFavoriteClickedHandler;
            _favoriteButtonVisibilityRule = favoriteButtonVisibilityRule;
        }

        public Visibility FavoriteButtonVisibility
        {
            get
            {
                if (!_favoriteButtonVisibilityLoaded)
                {
                    _favoriteButtonVisibilityLoaded = true;
                    // Marks the layer as loaded, as the base row does on its first read.
                    _isVirtualizingLoad = true;
                    // Set raises the change only when the value differs, and the getter returns
                    // before any later value arrives.
                    _favoriteButtonVisibilityRule.GetValueAsObservable(UserModel)
                        .Subscribe(visibility => Set(ref _favoriteButtonVisibility, visibility, nameof(FavoriteButtonVisibility)))
                        .AddTo(_disposablesVirtualizingUnload);
                }
                return _favoriteButtonVisibility;
            }
        }

        /// <summary>
        /// Made once, on first read. The can-execute stream is taken for the user model at that
        /// time and, unlike the visibility, is kept through unloads. The handler gets this
        /// decorator as the row.
        /// </summary>
        public ICommand OnItemFavoriteClickedCommand => _onItemFavoriteClickedCommand ?? (_onItemFavoriteClickedCommand = new RxCommand<Window>(_onItemFavoriteClickedHandler.ObservableCanExecute(UserModel),
            window => _onItemFavoriteClickedHandler.Execute(new UserInputInfo(window, UserInputType.Mouse), this)));

        /// <summary>
        /// The rule is followed again when the row is shown again.
        /// </summary>
        public override void Virtualizing_Unload()
        {
            base.Virtualizing_Unload();
            // Reset after the base has disposed the old subscription, so the next read starts a
            // new one.
            _favoriteButtonVisibilityLoaded = false;
        }
    }
}
