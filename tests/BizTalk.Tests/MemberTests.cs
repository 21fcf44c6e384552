/*
 * Drives the member page, the all-members list and profile editing through signed-in users and
 * their view models. MemberPage switches a window's main view model to the member page and returns
 * that page; Row finds an all-members row by its title. Most tests sign in a second user first, so
 * the current user has another member to see. Lists and saves finish asynchronously, so tests poll
 * or wait with timeouts. Window openings are watched through SignedIn.Opened, whose TryTake hands
 * back the parameters the window was opened with.
 */
using System;
using System.Linq;
using BizTalk.Common.General;
using BizTalk.Core.Model.Interface;
using BizTalk.Core.Profile.Context.User;
using BizTalk.Main;
using BizTalk.Main.Member.AllList;
using BizTalk.Main.Member.Collection.CollectionItem.User;
using BizTalk.Main.Member.Collection.CollectionItem.User.ViewModel.Decorator;
using BizTalk.Main.Member.MyList;
using BizTalk.Main.Member.Profile;
using BizTalk.Main.Member.Profile.Model;
using ChatServer;
using Xunit;

namespace BizTalk.Tests
{
    public class MemberTests
    {
        private static MyListVM MemberPage(MainWindowVM mainWindow)
        {
            // Both casts throw if the window is showing another view model or the page is not a
            // MyListVM.
            var main = (MainVM)mainWindow.CurrentMainViewModel;
            main.MovePageCommand.Execute(MainPageType.Member);
            return (MyListVM)main.MainPageModel.CurrentVM;
        }

        private static IInteractiveUserVM Row(AllListVM allList, string title)
        {
            // Single throws unless exactly one loaded row has this title.
            return allList.GridMemberListVM.MemberListCollection.Single(row => row.Title == title);
        }

        [Fact]
        public void MemberPage_ShowsTheUsersOwnRowAndWorkTime_AndAllMembersListsAnotherSignedInUser()
        {
            SignedIn.As("lee@page.test");
            var page = MemberPage(SignedIn.As("kim@page.test"));

            // The member page's first entry is the current user's own row. No work hours were set
            // for either user, so both show the unknown text.
            Assert.Equal("kim@page.test", ((IInteractiveUserVM)page.Collection[0]).Title);
            Assert.Equal(StringResource.UserWorkTimeStatusUnknown, page.MyProfileWorkTime.RxWorkTime.Value);
            var lee = Row(new AllListVM(UserContext.CurrentContext), "lee@page.test");
            Assert.Equal(StringResource.UserWorkTimeStatusUnknown, lee.WorkTimeText);
        }

        [Fact]
        public void AllMembersSearch_ListsTheMembersWhoseNameHoldsTheTypedText()
        {
            SignedIn.As("lee@search.test");
            SignedIn.As("kim@search.test");
            var allList = new AllListVM(UserContext.CurrentContext);

            // Setting Keyword switches to search mode at once, but results arrive later. The match
            // ignores case: the upper-case text still finds the lower-case title.
            allList.Keyword = "LEE@";
            Assert.True(allList.IsSearching);
            SignedIn.WaitFor(() => allList.SearchMemberListVM.MemberListCollection.Count > 0);
            Assert.Equal(new[] { "lee@search.test" }, allList.SearchMemberListVM.MemberListCollection.Select(row => row.Title));
        }

        [Fact]
        public void FavouriteToggledFromARow_ShowsInTheMemberPage_UntilToggledAgain()
        {
            // Called before any toggle; the member page's favourite entries are checked after each
            // click.
            GlobalApp.RegisterMemberMessages();
            SignedIn.As("lee@favourite.test");
            var page = MemberPage(SignedIn.As("kim@favourite.test"));
            var lee = (FavoriteUserDecorator)Row(new AllListVM(UserContext.CurrentContext), "lee@favourite.test");
            Assert.Equal(System.Windows.Visibility.Visible, lee.FavoriteButtonVisibility);

            lee.OnItemFavoriteClickedCommand.Execute(null);
            Assert.True(lee.IsFavorite);
            // Skip(1) drops the user's own row, leaving only the favourite entries.
            Assert.Equal(new[] { lee.Id }, page.Collection.OfType<IInteractiveUserVM>().Skip(1).Select(row => row.Id));

            lee.OnItemFavoriteClickedCommand.Execute(null);
            Assert.False(lee.IsFavorite);
            Assert.Empty(page.Collection.OfType<IInteractiveUserVM>().Skip(1));
        }

        [Fact]
        public void DoubleClickingARow_OpensTheOneToOneConversation_MadeOnTheChatServerOnce()
        {
            GlobalApp.RegisterMemberMessages();
            var opened = SignedIn.Opened(WindowType.ConversationWindow);
            SignedIn.As("lee@conversation.test");
            SignedIn.As("kim@conversation.test");
            var lee = Row(new AllListVM(UserContext.CurrentContext), "lee@conversation.test");

            lee.OnItemDoubleClickedCommand.Execute(null);
            // The first double-click creates a two-member conversation on the chat server that
            // appears in both users' conversation lists.
            Assert.True(opened.TryTake(out var first, TimeSpan.FromSeconds(10)));
            var conversation = (IConversationModel)first.OptionalParam;
            Assert.Contains(ChatService.Instance.GetConversations(lee.Id), c => (c.ConversationId, c.MemberCount) == (conversation.Id, 2));
            Assert.Contains(ChatService.Instance.GetConversations(UserContext.CurrentContext.UserId), c => (c.ConversationId, c.MemberCount) == (conversation.Id, 2));

            // A second double-click must open the same conversation id instead of creating
            // another.
            lee.OnItemDoubleClickedCommand.Execute(null);
            Assert.True(opened.TryTake(out var second, TimeSpan.FromSeconds(10)));
            Assert.Equal(conversation.Id, ((IConversationModel)second.OptionalParam).Id);
        }

        [Fact]
        public void ProfileEdit_RefusesAnOverLongEntry_AndWhatItSavesShowsInTheRowAndTheProfile()
        {
            SignedIn.As("lee@profile.test");
            var page = MemberPage(SignedIn.As("park@profile.test"));
            var own = (IInteractiveUserVM)page.Collection[0];
            var profile = new MemberProfileVM(UserContext.CurrentContext, own.Id);
            // Only the user's own profile offers editing; another member's profile does not.
            Assert.True(profile.OnEditCommand.CanExecute(null));
            Assert.False(new MemberProfileVM(UserContext.CurrentContext, Row(new AllListVM(UserContext.CurrentContext), "lee@profile.test").Id).OnEditCommand.CanExecute(null));

            var edit = new MyProfileEditVM(UserContext.CurrentContext);
            ((ProfilePlainContentModel)edit.DetailProfileCollection.Single(list => list.Type == ProfileEditFildType.Name).BodyCollection[0]).Display = "Park Jisu";
            var nickname = (ProfilePlainContentModel)edit.DetailProfileCollection.Single(list => list.Type == ProfileEditFildType.Nickname).BodyCollection[0];
            // One character over the nickname limit disables saving.
            nickname.Display = new string('a', ProfileEditFieldInfo.Nickname.MaxTextLength + 1);
            Assert.False(edit.OnButtonSaveCommand.CanExecute(null));

            nickname.Display = "Park";
            // Saving is asynchronous. The own row's title shows the nickname once the save lands,
            // and the profile view shows the same text.
            edit.OnButtonSaveCommand.Execute(null);
            SignedIn.WaitFor(() => own.Title == "Park");
            Assert.Equal("Park", profile.ItemVM.Title);
        }

        [Fact]
        public void ProfileEdit_RefusesAnEmptyOrOneLetterName_AndSaveTurnsOnOnceItIsLonger()
        {
            SignedIn.As("kim@name.test");
            var edit = new MyProfileEditVM(UserContext.CurrentContext);
            var name = (ProfilePlainContentModel)edit.DetailProfileCollection.Single(list => list.Type == ProfileEditFildType.Name).BodyCollection[0];
            int changes = 0;
            // Counts CanExecuteChanged raises. "K" keeps saving refused, and "Kim" enables it, so
            // the event fires exactly once.
            edit.OnButtonSaveCommand.CanExecuteChanged += (sender, e) => changes++;
            Assert.False(edit.OnButtonSaveCommand.CanExecute(null));

            name.Display = "K";
            Assert.False(edit.OnButtonSaveCommand.CanExecute(null));
            name.Display = "Kim";
            Assert.True(edit.OnButtonSaveCommand.CanExecute(null));
            Assert.Equal(1, changes);
        }

        /// <summary>
        /// A real Window implementing IWindow with a Show that does nothing, so it can be passed as
        /// the command parameter without being displayed.
        /// </summary>
        private class ProfileWindow : System.Windows.Window, IWindow
        {
            public IWindowParam Param { get; set; }
            public void Show() { }
        }

        [Fact]
        public void ProfileEdit_IsOwnedByTheProfileWindowsOwner_NotByTheTemporaryProfileWindow()
        {
            var opened = SignedIn.Opened(WindowType.ProfileEditWindow);
            var page = MemberPage(SignedIn.As("park@owner.test"));
            var mainWindow = new System.Windows.Window();
            var profile = new MemberProfileVM(UserContext.CurrentContext, ((IInteractiveUserVM)page.Collection[0]).Id);

            // The edit window's owner must come from the Owner in the passed window's parameter,
            // not from the passed window itself.
            profile.OnEditCommand.Execute(new ProfileWindow { Param = new WindowParam { Owner = mainWindow } });
            Assert.True(opened.TryTake(out var edit, TimeSpan.FromSeconds(10)));
            Assert.Same(mainWindow, edit.Owner);
        }
    }
}
