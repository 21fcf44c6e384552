using System;
using System.Collections;
using System.Collections.Generic;
using System.Reactive.Disposables;
using System.Reflection;
using BizTalk.Core.Model.Interface;
using BizTalk.Core.Profile.User;
using BizTalk.Core.Service.Interface;
using BizTalk.Main;
using BizTalk.Main.Bot;
using BizTalk.Main.Conversation;
using BizTalk.Main.Link;
using BizTalk.Main.Member.MyList;
using BizTalk.Main.More;
using BizTalk.Main.Tasks;
using BizTalk.Main.WorkBoard;
using BizTalk.Model;
using BizTalk.Windows;
using Xunit;

namespace BizTalk.Tests
{
    public class MainWindowTests
    {
        private class Profile : IUserProfile, IUserModelProvider
        {
            public long UserId => 1001;
            public long SpaceId => 1;
            public IUserModelProvider UserModelProvider => this;
            public IRxUserModel GetUserModel(long userId) => null;
            public string BusinessCardURL => null;
        }

        /// <summary>
        /// The main window's view model, made as the program makes it, and the page it shows.
        /// </summary>
        private static (object windowVM, Func<object> current) CreateMainWindowVM(UserSettings settings)
        {
            var windowVMType = typeof(MainVM).Assembly.GetType("BizTalk.Main.MainWindowVM");
            var windowVM = Activator.CreateInstance(windowVMType, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object[] { new Profile(), settings }, null);
            return (windowVM, () => windowVMType.GetProperty("CurrentMainViewModel").GetValue(windowVM));
        }

        [Fact]
        public void MainWindow_OpensOnTheMemberPage_AndThePageCommandShowsEachPageOnce()
        {
            var mainVM = Assert.IsType<MainVM>(SignedIn.As("pages@example.com").CurrentMainViewModel);
            var pages = mainVM.MainPageModel;
            Assert.IsType<MyListVM>(pages.CurrentVM);
            Assert.Equal(MainPageType.Member, pages.CurrentPageStatus);

            var pageTypes = new Dictionary<MainPageType, Type>
            {
                [MainPageType.Conversation] = typeof(ConversationListVM), [MainPageType.More] = typeof(MoreVM),
                [MainPageType.Task] = typeof(TaskListVM), [MainPageType.Bot] = typeof(BotListVM),
                [MainPageType.Link] = typeof(LinkListVM), [MainPageType.WorkBoard] = typeof(WorkBoardVM),
                [MainPageType.Member] = typeof(MyListVM),
            };
            foreach (var page in pageTypes)
            {
                mainVM.MovePageCommand.Execute(page.Key);
                Assert.Equal(page.Key, pages.CurrentPageStatus);
                Assert.IsType(page.Value, pages.CurrentVM);
            }

            mainVM.MovePageCommand.Execute(MainPageType.Conversation);
            var conversationList = pages.CurrentVM;
            bool released = false;
            conversationList.Disposables.Add(Disposable.Create(() => released = true));
            mainVM.MovePageCommand.Execute(MainPageType.Bot);
            mainVM.MovePageCommand.Execute(MainPageType.Conversation);
            Assert.Same(conversationList, pages.CurrentVM);
            Assert.False(released);

            mainVM.Dispose();
            Assert.True(released);
        }

        [Fact]
        public void MainWindow_LocksOnlyWithAPin_AndOnlyTheRightPinShowsTheMainPageAgain()
        {
            var settings = new UserSettings();
            var current = CreateMainWindowVM(settings).current;

            var mainVM = Assert.IsType<MainVM>(current());
            Assert.False(mainVM.OnMenuClickedLockMode.CanExecute(null));

            settings.LockModePincode = "1234";
            mainVM.OnMenuClickedLockMode.Execute(null);
            var lockVM = Assert.IsType<MainLockModeVM>(current());

            new[] { "1", "2", "3", "5" }.CopyTo(lockVM.Pincode, 0);
            lockVM.OnReleaseLockModeCommand.Execute(null);
            Assert.Same(lockVM, current());
            Assert.True(lockVM.IsIncorrectedPassword);
            Assert.Equal(BizTalk.Main.ConfirmViewState.Failed, lockVM.ViewState);
            Assert.All(lockVM.Pincode, digit => Assert.Equal("*", digit));

            new[] { "1", "2", "3", "4" }.CopyTo(lockVM.Pincode, 0);
            lockVM.OnReleaseLockModeCommand.Execute(null);
            Assert.Same(mainVM, current());
        }

        /// <summary>
        /// Each window kind that the code asks the window system for, and whose window the project
        /// holds, has a factory once the program's window system is made.
        /// </summary>
        [Fact]
        public void WindowSystem_HasAFactoryForEachWindowTheCodeAsksFor()
        {
            var factories = (IDictionary)typeof(WindowSystem).GetField("_factories", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(GlobalApp.WindowSystem);
            foreach (var windowType in new[]
            {
                WindowType.ConversationLongTextViewer,
                WindowType.EmojiReactionWindow,
                WindowType.ConversationShowAllContents,
                WindowType.SettingWindow,
            })
                Assert.True(factories.Contains(windowType), $"{windowType} has no factory.");
        }
    }
}
