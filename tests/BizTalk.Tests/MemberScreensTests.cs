/*
 * Tests the selectable member lists, the conversation member picker and the profile edit models.
 * Local Row, Source and Context classes implement the list-item, user-source and user-context
 * interfaces just far enough to drive the lists without signed-in users. Source records the order
 * in which the list calls it. The picker test instead signs real users in and checks the chat
 * service's member set after confirming. The profile tests drive validation through Display and
 * MaxLength, and compare edited clones against their origin by equality.
 */
using System.Collections.Generic;
using BizTalk.Main.Member.Collection.CollectionItem.User;
using BizTalk.SelectMember.SelectMemberPicker;
using ChatServer;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using BizTalk.Core.Profile.Context.User;
using BizTalk.Main.Member.AllList;
using BizTalk.Main.Member.Collection;
using BizTalk.Main.Member.Collection.CollectionItem.Interface;
using BizTalk.Main.Member.Profile.Model;
using BizTalk.Resources.Controls.Search;
using BizTalk.SelectMember.SelectMemberPicker.SelectableList;
using Xunit;

namespace BizTalk.Tests
{
    public class MemberScreensTests
    {
        /// <summary>
        /// Only IsSelected raises PropertyChanged, so selections made by hand reach anything
        /// watching the rows. The other flags are plain values read when selecting all.
        /// </summary>
        private class Row : IListItemPick
        {
            private bool _isSelected;

            public long Id { get; set; }
            public bool IsAlreadySelected { get; set; }
            public bool IsListBoxItemDimmed { get; set; }

            public bool IsSelected
            {
                get => _isSelected;
                set
                {
                    _isSelected = value;
                    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(IsSelected)));
                }
            }

            public event PropertyChangedEventHandler PropertyChanged;
        }

        private class Source : IGetUserListAsyncMethod
        {
            /// <summary>
            /// Records "page" and "cleanup" in call order, so a test can check that the list clears
            /// its source before fetching again.
            /// </summary>
            public readonly List<string> Calls = new List<string>();

            public Task<IEnumerable<long>> GetMoreUserIdListAsync()
            {
                Calls.Add("page");
                // Always returns an empty page and reports no more items, so any reload leaves the
                // list empty.
                return Task.FromResult(Enumerable.Empty<long>());
            }

            public void CleanUp()
            {
                Calls.Add("cleanup");
            }

            public bool HasMoreItem()
            {
                return false;
            }

            public int Limit { get; set; }
        }

        private class Context : IUserContext
        {
            public long UserId => 1;
            public long SpaceId => 2;
            public BizTalk.Core.Service.Interface.IUserModelProvider UserModelProvider => null;
        }

        private static SelectableExternalUserListVM ExternalList(Source source, params Row[] rows)
        {
            // Replaces the shared UserContext.CurrentContext before the collection is built with
            // that context and the given source.
            UserContext.CurrentContext = new Context();
            var collection = new MemberListCollectionVM<IListItemPick>(UserContext.CurrentContext, null, source);
            foreach (var row in rows)
                collection.Add(row);
            return new SelectableExternalUserListVM(collection);
        }

        [Fact]
        public void ExternalList_SelectAllToggles_AndThePromptAndTheCheckboxFollowThePicks()
        {
            Row first = new Row { Id = 1 }, second = new Row { Id = 2 };
            var list = ExternalList(new Source(), first, second);
            // With nothing picked, the prompt shows the default text and the select-all checkbox
            // is off.
            Assert.Equal(Kerr.BizTalk.UC_Member_SelectablePicker_ExternalMember_PromptMessageDefault, list.AugmentedSearchTextBoxPrompt.Value);
            Assert.False(list.CheckboxSelectAllEnabled.Value);

            // The first toggle picks every row and switches the prompt and checkbox. The next
            // toggle unpicks all of them and switches both back.
            list.ToggleSelectAll();
            Assert.True(first.IsSelected && second.IsSelected);
            Assert.Equal(Kerr.BizTalk.UC_Member_SelectablePicker_ExternalMember_PromptMessageWhenItemSelected, list.AugmentedSearchTextBoxPrompt.Value);
            Assert.True(list.CheckboxSelectAllEnabled.Value);

            list.ToggleSelectAll();
            Assert.False(first.IsSelected || second.IsSelected);
            Assert.Equal(Kerr.BizTalk.UC_Member_SelectablePicker_ExternalMember_PromptMessageDefault, list.AugmentedSearchTextBoxPrompt.Value);
            Assert.False(list.CheckboxSelectAllEnabled.Value);
        }

        [Fact]
        public void ExternalList_ReloadsFromTheFirstPage_OnTypingAndOnSearch()
        {
            // A text change and an explicit search both have to call CleanUp before fetching a
            // page. Because Source returns nothing, the list ends empty with no more items.
            foreach (var eventType in new[] { SearchEventType.TextChanged, SearchEventType.Search })
            {
                var source = new Source();
                var list = ExternalList(source, new Row { Id = 1 });

                list.SearchTextChanged(new AugmentedSearchTextBoxSearchArgs(eventType, "kim"));

                Assert.Equal(new[] { "cleanup", "page" }, source.Calls);
                Assert.Empty(list.MemberListCollection);
                Assert.False(list.MemberListCollection.HasMoreItems);
            }
        }

        [Fact]
        public void SelectAll_LeavesRowsAlreadyChosenOrDimmed_AndFollowsPicksByHand()
        {
            // Select-all changes only the free row. The already-chosen row and the dimmed row keep
            // IsSelected false.
            Row free = new Row { Id = 1 }, chosen = new Row { Id = 2, IsAlreadySelected = true }, dimmed = new Row { Id = 3, IsListBoxItemDimmed = true };
            var rows = new SelectableObservableItemCollection<Row>(new[] { free, chosen, dimmed });

            rows.ToggleSelected();
            Assert.Equal(new[] { true, false, false }, rows.Select(row => row.IsSelected));

            rows.ToggleSelected();
            Assert.False(free.IsSelected);
            Assert.False(rows.HasPickableSelected);

            // HasPickableSelected ignores a selected row that was already chosen and counts a
            // selected free row. It stops counting a row once it is removed and ignores later
            // changes to that row.
            chosen.IsSelected = true;
            Assert.False(rows.HasPickableSelected);
            free.IsSelected = true;
            Assert.True(rows.HasPickableSelected);
            rows.Remove(free);
            Assert.False(rows.HasPickableSelected);
            free.IsSelected = false;
            Assert.False(rows.HasPickableSelected);
        }

        [Fact]
        public void PickerOfAConversation_ShowsItsMembersAsFixed_AndInvitesOnlyThePickedOnes()
        {
            SignedIn.As("c@fixed.test");
            long c = UserContext.CurrentContext.UserId;
            SignedIn.As("d@fixed.test");
            long d = UserContext.CurrentContext.UserId;
            // The conversation includes c. The picker is opened for whichever user is current
            // after this helper returns.
            var conversation = ConversationTests.ListPageWithConversation("a@fixed.test", c).ConversationCollection.Single().ConversationModel;
            var picker = new SelectablePickerViewModel(UserContext.CurrentContext, conversation);

            // Existing members show in the selected list as dimmed entries. Their row in the
            // member list is marked already selected once it loads, which is why the test polls
            // for it.
            var fixedUser = (IInteractiveUserVM)Assert.Single(picker.SelectedMemberItemsVM.SelectedUserList);
            Assert.Equal(c, fixedUser.Id);
            Assert.True(fixedUser.IsListBoxItemDimmed);
            Assert.True(SignedIn.WaitFor(() => picker.MemberListVM.MemberListCollection?.FirstOrDefault(row => row.Id == c)).IsAlreadySelected);
            // Double-clicking the fixed entry clears its dimmed state.
            fixedUser.OnItemDoubleClickedCommand.Execute(null);
            Assert.False(fixedUser.IsListBoxItemDimmed);

            // Picking d and confirming adds d. After background jobs finish, the server holds c, d
            // and the current user, compared as sorted ids so order does not matter.
            picker.MemberListVM.MemberListCollection.Single(row => row.Id == d).IsSelected = true;
            picker.ConfirmCommand.Execute(null);
            ConversationTests.WaitForJobs();
            Assert.Equal(new[] { c, d, UserContext.CurrentContext.UserId }.OrderBy(id => id), ChatService.Instance.GetMembers(conversation.Id).OrderBy(id => id));
        }

        [Fact]
        public void ProfileEditList_StartsWithOneFixedPlainEntry_UnderItsFieldsLimit()
        {
            var list = new ProfileEditInfoListModel(ProfileEditFieldInfo.Location, null);

            // A location list starts with one plain entry that cannot be removed, is the last one,
            // and can be added to and edited.
            var entry = Assert.IsType<ProfilePlainContentModel>(Assert.Single(list.BodyCollection));
            // The origin collection is the same instance as the body at first, not a separate
            // copy.
            Assert.Same(list.BodyCollection, list.OriginBodyCollection);
            Assert.False(entry.IsRemoveAble);
            Assert.True(entry.IsLastInfo);
            Assert.True(entry.IsAddEnabled);
            Assert.True(entry.IsEditAble);

            // 300 characters is within the limit; 301 sets the error, and the counter reads
            // 301/300.
            entry.Display = new string('a', 300);
            Assert.False(entry.IsError);
            Assert.Equal("300/300", entry.CurrentLengthInfo);
            entry.Display = new string('a', 301);
            Assert.True(entry.IsError);
            Assert.Equal("301/300", entry.CurrentLengthInfo);
        }

        [Fact]
        public void PlainEntry_NeedsTextWhenNecessary_AndALimitOf0SetsNone()
        {
            // A necessary entry is in error while empty or only whitespace. Without a MaxLength
            // set, even 1000 characters pass.
            var entry = new ProfilePlainContentModel { Necessary = true };
            Assert.True(entry.IsError);
            entry.Display = "  ";
            Assert.True(entry.IsError);
            entry.Display = new string('a', 1000);
            Assert.False(entry.IsError);

            // A limit of 10 turns the 1000-character text into an error. ResetData clears Display
            // to null, which is still an error because the entry is necessary.
            entry.MaxLength = 10;
            Assert.True(entry.IsError);
            entry.ResetData();
            Assert.Null(entry.Display);
            Assert.True(entry.IsError);
        }

        [Fact]
        public void EditedCopies_DifferFromTheirOrigin_EntryByEntryAndListByList()
        {
            var origin = new ProfileEditInfoListModel(ProfileEditFieldInfo.Tels, null);
            var entry = (ProfilePlainContentModel)origin.BodyCollection[0];
            entry.Display = "010-1234-5678";

            // Equality compares content: a clone equals its source, and a list holding the clone
            // equals the origin list.
            var copy = (ProfilePlainContentModel)entry.Clone();
            Assert.True(copy.Equals(entry));
            var edited = new ProfileEditInfoListModel(ProfileEditFieldInfo.Tels, null);
            edited.BodyCollection[0] = copy;
            Assert.True(edited.Equals(origin));

            // Changing the clone breaks both equalities and leaves the source entry's text as it
            // was.
            copy.Display = "010-1234-0000";
            Assert.False(copy.Equals(entry));
            Assert.False(edited.Equals(origin));
            Assert.Equal("010-1234-5678", entry.Display);
        }
    }
}
