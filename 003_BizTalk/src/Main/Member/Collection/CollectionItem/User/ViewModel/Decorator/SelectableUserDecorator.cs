/*
 * Makes a wrapped row selectable. IsSelected starts from whether the user was already selected,
 * the space key toggles it, and the select button's template comes from the policy's rule. A user
 * already selected when the row was made stays selected through the space key, though IsSelected
 * can still be set directly. Through getID the row also serves as a pick item.
 */
using System.Reactive.Disposables;
using System.Windows;
using BizTalk.Core.Model.Entity.Interface;
using BizTalk.Core.Model.Interface;
using BizTalk.Core.Profile.Context.User;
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
using System;
using System.Windows.Input;

namespace BizTalk.Main.Member.Collection.CollectionItem.User.ViewModel.Decorator
{
    /// <summary>선택이 가능한 종류의 유저에 대한 목록항목 뷰모델.</summary>
    /// <remarks>선택 상태가 목록항목의 Border에 반영됩니다.</remarks>
    public class SelectableUserDecorator : UserVMDecorator, ISelectableUserDecorator
    {
        private readonly ISelectableUserPolicy _policy;
        private bool _isSelected;
        /// <summary>
        /// Fixed at construction; decides whether the space key can change the selection.
        /// </summary>
        private bool _isAlreadySelected;
        private bool _isSelectButtonDataTemplateLoaded = false;
        private DataTemplate _selectButtonDataTemplate;
        private RxCommand<Window> _onItemSpaceKeyPressedCommand;

        public SelectableUserDecorator(IInteractiveUserVM baseVM, ISelectableUserPolicy policy, bool isAlreadySelected) : base(baseVM)
        {
            _policy = policy;
            _isAlreadySelected = isAlreadySelected;
            _isSelected = isAlreadySelected;
        }

        public bool IsSelected
        {
            get => _isSelected;
            // Set raises PropertyChanged for IsSelected only when the value changes.
            set => Set(ref _isSelected, value);
        }

        public bool IsAlreadySelected => _isAlreadySelected;

        /// <summary>
        /// The picked user, as the picker's selected list takes it.
        /// </summary>
        public long getID => Id;

        public DataTemplate SelectButtonDataTemplate
        {
            get
            {
                // With no rule, the flag stays false, the template stays null, and the check runs
                // again on the next read.
                if (!_isSelectButtonDataTemplateLoaded && _policy.SelectButtonDataTemplateRule != null)
                {
                    _isSelectButtonDataTemplateLoaded = true;
                    // The subscription is kept in this layer's unload disposables, so unloading
                    // the row ends it.
                    _policy.SelectButtonDataTemplateRule.GetValueAsObservable(UserModel)
                        .Subscribe(template => Set(ref _selectButtonDataTemplate, template, nameof(SelectButtonDataTemplate)))
                        .AddTo(_disposablesVirtualizingUnload);
                }
                return _selectButtonDataTemplate;
            }
        }

        /// <summary>
        /// The space key picks or drops the row; a row already in the selection stays picked.
        /// </summary>
        public override ICommand OnItemSpaceKeyPressedCommand => _onItemSpaceKeyPressedCommand ?? (_onItemSpaceKeyPressedCommand = new RxCommand<Window>(window =>
        {
            // For example, an already-selected row ignores the key, while a row that starts
            // unselected goes true, false, true on three presses.
            if (!_isAlreadySelected)
                IsSelected = !IsSelected;
        }));
    }
}
