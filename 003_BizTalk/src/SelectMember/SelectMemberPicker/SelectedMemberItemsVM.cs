/*
 * Keeps the users picked so far as one ObservableCollection of IUserVM rows, exposed to views as
 * SelectedUserList. Rows come from two factories: removable decorator rows for picked items, and
 * rows built by id for fixed users, whose clicks are handed to the picker's
 * pickerSelectedMemberListBoxAction. Every row goes through Add, which wires its remove button to
 * drop and dispose it; Remove(id) does the same from code.
 */
using BizTalk.Main.Member.Collection.CollectionItem.User.ViewModel;
using BizTalk.Main.Member.Collection.CollectionItem.User.ViewModel.Decorator;
using BizTalk.Main.Member.Collection.CollectionItem.Interface;
using BizTalk.Main.Member.Collection.CollectionItem.User;
using BizTalk.Main.Member.Collection.CollectionItem.User.Factory;
using BizTalk.Main.Member.Collection.MemberCollectionItem.Interface;
using BizTalk.MVVM;
using BizTalk.Utility;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace BizTalk.SelectMember.SelectMemberPicker
{
    public class SelectedMemberItemsVM : BaseViewModel
    {
        /// <summary>
        /// 절대 삭제되지 않음
        /// </summary>
        private readonly ObservableCollection<IUserVM> SelectedUsers;

        private readonly RemovableUserDecoratorFactory _selectedRemovableUserFactory;
        private readonly InteractiveUserVMFactory _selectedNoRemovableUserFactory;
        private readonly UserVMPolicyPrototype _selectedNoRemovableUserPolicy;
        private readonly IsListBoxDimmedTrueRule _ListBoxDimmedTrueRuleForUserVm;

        public SelectedMemberItemsVM(IMemberPickerDelegate pickerActions)
        {
            SelectedUsers = new ObservableCollection<IUserVM>();

            // The same collection object, so views see every add and remove; outside code gets it
            // only as IEnumerable.
            SelectedUserList = SelectedUsers;

            //리스트박스에서 삭제 가능한 user
            _selectedRemovableUserFactory = new RemovableUserDecoratorFactory();
            //리스트박스에서 삭제 불가능하고, 선택도 불가능한 user
            _selectedNoRemovableUserFactory = new InteractiveUserVMFactory();
            //비삭제, 비선택 user들이 listbox를 클릭했을 때 picker에게 위임할 event
            _selectedNoRemovableUserFactory.userProjectAction += (user) => pickerActions.pickerSelectedMemberListBoxAction(user);
            //listbox를 대체
            _selectedNoRemovableUserPolicy = new UserVMPolicyPrototype(_selectedNoRemovableUserFactory, null);

            _ListBoxDimmedTrueRuleForUserVm = new IsListBoxDimmedTrueRule();
        }


        public IEnumerable<IUserVM> SelectedUserList { get; private set; }

        /// <summary>
        /// No duplicate check here, unlike the enumerable overload: feeding the same user twice
        /// gives two rows.
        /// </summary>
        public void FeedWith(IAugmentedItemPickItem userVM)
        {
            Add(_selectedRemovableUserFactory.CreateUser(userVM));
        }

        public void FeedWithList(List<IAugmentedItemPickItem> lUserVM)
        {
            // Each item goes through the single-item FeedWith, so duplicates are kept here too.
            lUserVM.ForEach(e => FeedWith(e));
        }


        public void FeedWith(IEnumerable<IAugmentedItemPickItem> users)
        {
            foreach (var user in users)
            {
                // Skips users who already have a row with the same id, fixed rows included.
                // Example: with rows for 1 and 2, feeding 2, 3, 3 adds only 3, because the first 3
                // is already in the collection when the second is checked.
                var IsHardRejected = SelectedUsers.Where(user1 => user1.Id == user.getID).Any();
                if (IsHardRejected) continue;


                var USER = _selectedRemovableUserFactory.CreateUser(user);

                if (!this.SelectedUsers.Contains(USER))
                    Add(USER);
            }
        }

        /// <summary>
        /// Lists users who stay chosen, as rows of the non-removable factory, which the picker
        /// makes.
        /// </summary>
        public void FeedWithFixed(IEnumerable<long> userIds)
        {
            foreach (var userId in userIds)
                Add(_selectedNoRemovableUserFactory.Create(userId));
        }

        /// <summary>
        /// Drops the user's rows, as their remove button does.
        /// </summary>
        public void Remove(long userId)
        {
            // ToList takes a snapshot first, because removing from SelectedUsers while the Where
            // query enumerates it would throw. Every row with the id goes, and each is disposed
            // after it leaves the list.
            foreach (var user in SelectedUsers.Where(user => user.Id == userId).ToList())
            {
                SelectedUsers.Remove(user);
                user.Dispose();
            }
        }

        /// <summary>
        /// The row leaves the list when its remove button is clicked.
        /// </summary>
        private void Add(IUserVM user)
        {
            // Follows BaseVM through any decorators to the innermost view model, where
            // ItemRemoveButtonClicked is looked for; a decorator around an InteractiveUserVM takes
            // one step.
            var row = user;
            while (row is UserVMDecorator decorator)
                row = decorator.BaseVM;
            // Rows with no InteractiveUserVM inside get no handler and leave the list only through
            // Remove(id).
            if (row is InteractiveUserVM interactiveUser)
                interactiveUser.ItemRemoveButtonClicked += (removed, window) =>
                {
                    SelectedUsers.Remove(removed);
                    removed.Dispose();
                };
            SelectedUsers.Add(user);
        }
    }
}
