using BizTalk.Main.Member.Collection.CollectionItem.ExternalPickItem;
using BizTalk.Main.Member.Collection.CollectionItem.ExternalPickItem.Factory;
using BizTalk.Main.Member.Collection.CollectionItem.SpacePickItem;
using BizTalk.Main.Member.Collection.CollectionItem.SpacePickItem.Factory;
using BizTalk.Main.Member.Collection.CollectionItem.User;
using BizTalk.Main.Member.Collection.CollectionItem.User.Factory;
using BizTalk.Main.Member.Collection.UserCollectionItem.ExternalPickUser.Factory;
using BizTalk.Main.Member.Collection.UserCollectionItem.SpacePickUser;
using BizTalk.Main.Member.Collection.UserCollectionItem.SpacePickUser.Factory;
using BizTalk.MVVM;
using BizTalk.Utility.CollectionHelper;
using System.Collections.Generic;
using System.Linq;

namespace BizTalk.SelectMember.SelectMemberPicker.SelectableList
{
    /// <summary>
    /// Builds the user view models for the selectable picker and holds the fixed and selected user
    /// dictionaries shared with the list.
    /// </summary>
    public class SelectablePickerUserVMFactorySet : BaseViewModel
    {
        //member에서만 삭제 가능 -> 고정된 사용자들의 목록, picker가 종료될 때까지 삭제가 되지 않음
        protected readonly IDictionary<long, IUserVM> _dicFixedSelectedUsers;
        //전체목록에서 보여질 수 있는 사용자들의 목록 -> 추후 선택 불가능인 상황에 해당 그룹에 속한 사용자 선택시 id 대조 후 show
        protected readonly IDictionary<long, IUserVM> _dicSelectedUsers;

        //member, username으로 보내고자 하는 사용자 -> 멤버 : 비선택, 비삭제 + 선택된 상태로 리스트뷰에 이미 존재 시 availabe = false / username : 비선택, 비삭제 
        private SelectableUserDecoratorFactory selectableUserFactory_NonSelectableDisable;
        //member, 위 사항에 추가 사항 -> 고정된 사용자들 또는 이미 선택된 사용자이면서 availabe = false인 사용자를 선택했을 시, 쌍으로 이루어지는 사용자의 종속된 정책을 甲에서 乙로 변경
        private SelectableUserDecoratorFactory selectableUserFactory_NonSelectableDisableWithPolicyChange;
        //member, username
        private DelegateInteractiveUserVMFactory userVMFactory_SelectablePickActionDelegate;

        /// <summary>
        /// Protected, so instances come from Create, which wires the delegate factories.
        /// </summary>
        protected SelectablePickerUserVMFactorySet(IDictionary<long, IUserVM> fixedSelectedUsers, IDictionary<long, IUserVM> selectedUsers)
        {
            _dicFixedSelectedUsers = fixedSelectedUsers;
            _dicSelectedUsers = selectedUsers;
        }

        //SelectablePickerViewModel에서 selectedUserList와 fixedUserList를 생성해줌
        public static SelectablePickerUserVMFactorySet Create(IMemberPickerDelegate pickerActions, IDictionary<long, IUserVM> _fixedSelectedUserList, IDictionary<long, IUserVM> _SelectedUserList)
        {
            //이 factory를 만들 때 필요한 pickerActions를 직접받음. factorySet부터 생성하고 다른 생성자 통해 넘겨줬다면 pickerActions를 까먹었을 수 있음
            _ = pickerActions ?? throw new System.ArgumentNullException(nameof(pickerActions), "This factory need ui's picker method in order to specify member domain in case");

            //일반 팩토리 생성자 통해 멤버 멤버변수 초기화
            var _userVMFactorySet = new SelectablePickerUserVMFactorySet(_fixedSelectedUserList, _SelectedUserList);

            //memeber, username이 소유하고 있는 댁토리 초기화
            _userVMFactorySet.userVMFactory_SelectablePickActionDelegate = new DelegateInteractiveUserVMFactory();
            // Base factory: not selectable, not removable, but available.
            _userVMFactorySet.selectableUserFactory_NonSelectableDisable = new SelectableUserDecoratorFactory(_userVMFactorySet.userVMFactory_SelectablePickActionDelegate, isSelectable: false, isRemovable: false, 
                isAvailable:  true);
            // Both handlers are attached to the same userProjectAction event, so each projected
            // user runs both and the order of attachment matters.
            _userVMFactorySet.userVMFactory_SelectablePickActionDelegate.userProjectAction += _userVMFactorySet.create_MustByBeNonSelectableAndNonRemovable;

            //member가 소유하고있는 팩토리 초기화
            _userVMFactorySet.selectableUserFactory_NonSelectableDisableWithPolicyChange = new SelectableUserDecoratorFactory(_userVMFactorySet.userVMFactory_SelectablePickActionDelegate, isAvailable : false, isSelectable: false, isRemovable: false);
            // Attached second, after the plain non-selectable handler.
            _userVMFactorySet.userVMFactory_SelectablePickActionDelegate.userProjectAction += _userVMFactorySet.create_MustByBeNonSelectableAndNonRemovableButPolicyChange;

            // The returned set is fully wired; the protected constructor alone leaves the
            // factories null.
            return _userVMFactorySet;
        }

        /// <summary>
        /// Each input becomes an interactive user; the cast yields null for anything that is not an
        /// IUserVM.
        /// </summary>
        public virtual IList<IUserVM> CreateAs(IEnumerable<IAugmentedItemPickItem> lsOrganizationMemberVM)
        {
            return lsOrganizationMemberVM.Select(input => this.userVMFactory_SelectablePickActionDelegate.CreateUser(input)).ToList();
        }
        /// <summary>
        /// Projection for users with no special policy: not selectable, not removable, still
        /// available.
        /// </summary>
        protected virtual IUserVM create_MustByBeNonSelectableAndNonRemovable(InteractiveUser interactiveUser)
        {
            //selectableUserFactory_NonSelectableDisable.CreateUser(interactiveUser) : 비삭제 비선택 팩토리 생성자를 통해 interactiveUser가 비삭제 비선택 user로 만들어짐
            return selectableUserFactory_NonSelectableDisable.CreateUser(interactiveUser);
        }
        /// <summary>
        /// For users already fixed or selected, an unavailable variant is returned, and clicking it
        /// switches every fixed and selected user to the plain policy; other users get the plain
        /// variant.
        /// </summary>
        protected virtual IUserVM create_MustByBeNonSelectableAndNonRemovableButPolicyChange(InteractiveUser interactiveUser)
        {
            //user가 fixedSelected or SelectedUsers에 속할 때
            if (this._dicFixedSelectedUsers.ContainsKey(interactiveUser.ID) || this._dicSelectedUsers.ContainsKey(interactiveUser.ID))
            {
                //about SelectableUserDecoratorFactory, Property[isAvailable, isRemovable, isSelectable] = {false x3}
                //to UpdateProjectActionAction getting selecteduser at vieweindUser.Policy
                var MemberPolicyAction = this.selectableUserFactory_NonSelectableDisableWithPolicyChange
                    .CloneAs(new UserVMPolicyAction(false,
                                                   _ => _ => { this.UpdateProjectAction(this.selectableUserFactory_NonSelectableDisableWithPolicyChange, this.selectableUserFactory_NonSelectableDisable); },
                                                    true,
                                                    true));

                //MemberPolicy + UserPolicy
                return interactiveUser.PolicyToAct(MemberPolicyAction);
            }
            //user가 fixedSelected or SelectedUsers에 속하지 않을 때
            else
            {
                return selectableUserFactory_NonSelectableDisable.CreateUser(interactiveUser);
            }
        }
        /// <summary>
        /// Parameter fromPolicy is unused; all users in both dictionaries get toPolicy, and fixed
        /// users are processed before selected ones.
        /// </summary>
        protected virtual void UpdateProjectAction(UserVMPolicyPrototype fromPolicy, UserVMPolicyPrototype toPolicy)
        {
            foreach (var user in _dicFixedSelectedUsers.Values)
            {
                user.Policy = toPolicy;
            }

            foreach (var user in _dicSelectedUsers.Values)
            {
                user.Policy = toPolicy;
            }
        }
    }
}
