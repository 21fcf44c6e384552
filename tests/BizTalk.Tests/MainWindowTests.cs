/*
 * Exercises the main window's view models through their commands. It covers switching pages on the
 * main view model and locking the window with a PIN that is first set on the security settings
 * page. It also covers the PIN window's modify and reset flows against a settings object, and
 * reads the window system's factory table by reflection. The tests share the static
 * UserContext.CurrentContext and GlobalApp.WindowSystem. Assertions therefore depend on what
 * earlier sign-ins and registrations left there.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reactive.Disposables;
using System.Reflection;
using System.Linq;
using BizTalk.Core.Profile.Context.User;
using BizTalk.Main;
using BizTalk.Main.Bot;
using BizTalk.Main.Conversation;
using BizTalk.Main.Link;
using BizTalk.Main.Member.MyList;
using BizTalk.Main.More;
using BizTalk.Main.Tasks;
using BizTalk.Main.WorkBoard;
using BizTalk.Setting;
using BizTalk.Setting.SettingSecurity;
using BizTalk.Windows;
using Xunit;

namespace BizTalk.Tests
{
    public class MainWindowTests
    {
        [Fact]
        public void MainWindow_OpensOnTheMemberPage_AndThePageCommandShowsEachPageOnce()
        {
            // Assert.IsType both checks and casts, so the test fails at once if the signed-in
            // window is showing anything other than the main view model.
            var mainVM = Assert.IsType<MainVM>(SignedIn.As("pages@example.com").CurrentMainViewModel);
            var pages = mainVM.MainPageModel;
            Assert.IsType<MyListVM>(pages.CurrentVM);
            Assert.Equal(MainPageType.Member, pages.CurrentPageStatus);

            // Maps each page value to the view-model type that page must show. Member is included,
            // so returning to the start page is checked as well.
            var pageTypes = new Dictionary<MainPageType, Type>
            {
                [MainPageType.Conversation] = typeof(ConversationListVM), [MainPageType.More] = typeof(MoreVM),
                [MainPageType.Task] = typeof(TaskListVM), [MainPageType.Bot] = typeof(BotListVM),
                [MainPageType.Link] = typeof(LinkListVM), [MainPageType.WorkBoard] = typeof(WorkBoardVM),
                [MainPageType.Member] = typeof(MyListVM),
            };
            foreach (var page in pageTypes)
            {
                // After each command the status value and the type of the shown view model must
                // change together.
                mainVM.MovePageCommand.Execute(page.Key);
                Assert.Equal(page.Key, pages.CurrentPageStatus);
                Assert.IsType(page.Value, pages.CurrentVM);
            }

            mainVM.MovePageCommand.Execute(MainPageType.Conversation);
            var conversationList = pages.CurrentVM;
            bool released = false;
            // The marker disposable sits in the page's own bag and flips released when that bag is
            // disposed, which makes the page's lifetime visible to the test.
            conversationList.Disposables.Add(Disposable.Create(() => released = true));
            // Moving away and back must reuse the conversation page that was already built:
            // Assert.Same checks identity, and released staying false shows it was not disposed on
            // the way.
            mainVM.MovePageCommand.Execute(MainPageType.Bot);
            mainVM.MovePageCommand.Execute(MainPageType.Conversation);
            Assert.Same(conversationList, pages.CurrentVM);
            Assert.False(released);

            // Disposing the main view model must also reach pages that are not currently shown,
            // which the marker proves.
            mainVM.Dispose();
            Assert.True(released);
        }

        /// <summary>
        /// Types the PIN in the PIN window's boxes and confirms it.
        /// </summary>
        private static void TypePin(SettingSecurityPinCodeVM pinWindow, string pincode)
        {
            // Each character becomes a one-character string copied into Pincode from slot 0. A
            // shorter PIN only overwrites its own slots: "567" fills slots 0 to 2 and leaves the
            // rest as they were. A PIN longer than the array makes CopyTo throw.
            pincode.Select(digit => digit.ToString()).ToArray().CopyTo(pinWindow.Pincode, 0);
            pinWindow.PincodeConfirmCommand.Execute(null);
        }

        [Fact]
        public void MainWindow_LocksOnlyWithThePinSetOnTheSecurityPage_AndOnlyThatPinShowsTheMainPageAgain()
        {
            var windowVM = SignedIn.As("lock@example.com");
            var mainVM = Assert.IsType<MainVM>(windowVM.CurrentMainViewModel);
            // Lock mode is unavailable until a PIN exists.
            Assert.False(mainVM.OnMenuClickedLockMode.CanExecute(null));

            var navBar = new SettingVM(UserContext.CurrentContext).SettingNavBarVM;
            // Opens the settings page by picking the nav-bar menu item whose header equals this
            // exact text.
            navBar.PageMenuItems.Single(item => item.Header == "보안").MenuCommand.Execute(null);
            var security = Assert.IsType<SettingSecurityVM>(navBar.SettingPageModel.CurrentPageVM);
            // Changing the PIN is disabled while none is set.
            Assert.False(security.LockModeModifyPincodeCommand.CanExecute(null));
            SettingSecurityPinCodeVM pinWindow = null;
            // The factory keeps the PIN view model that arrives as OptionalParam so the test can
            // type into it. It returns an OpenedWindow holding the parameter instead of building a
            // real window.
            GlobalApp.WindowSystem.Register(WindowType.SettingPincodeWindow, param =>
            {
                pinWindow = (SettingSecurityPinCodeVM)param.OptionalParam;
                return new OpenedWindow { Param = param };
            });
            security.LockModeSetPincodeCommand.Execute(null);
            TypePin(pinWindow, "1234");
            // The first entry only moves the PIN window into its confirmation step. The second,
            // identical entry finishes it with DialogResult true.
            Assert.Equal(PinCodeViewStatus.PincodeSettingConfirm, pinWindow.Status);
            TypePin(pinWindow, "1234");
            Assert.True(pinWindow.DialogResult);

            // With a PIN saved, the lock command swaps the window's current view model for the
            // lock screen.
            mainVM.OnMenuClickedLockMode.Execute(null);
            var lockVM = Assert.IsType<MainLockModeVM>(windowVM.CurrentMainViewModel);

            // A wrong PIN keeps the lock screen, sets the error flag and the Failed state, and
            // replaces every slot with "*".
            new[] { "1", "2", "3", "5" }.CopyTo(lockVM.Pincode, 0);
            lockVM.OnReleaseLockModeCommand.Execute(null);
            Assert.Same(lockVM, windowVM.CurrentMainViewModel);
            Assert.True(lockVM.IsIncorrectedPassword);
            Assert.Equal(BizTalk.Main.ConfirmViewState.Failed, lockVM.ViewState);
            Assert.All(lockVM.Pincode, digit => Assert.Equal("*", digit));

            // The PIN set earlier brings back the same MainVM instance, not a new one.
            new[] { "1", "2", "3", "4" }.CopyTo(lockVM.Pincode, 0);
            lockVM.OnReleaseLockModeCommand.Execute(null);
            Assert.Same(mainVM, windowVM.CurrentMainViewModel);
        }

        [Fact]
        public void PinWindow_ChangesThePinOnlyAfterTheCurrentOne_GoesBackOnADifferentConfirmation_AndGivesUpAfterFourWrongTries()
        {
            // The settings start with PIN 1234. The modify flow checks the current PIN first, then
            // asks for a new one and its confirmation.
            var settings = new BizTalk.Model.UserSettings { LockModePincode = "1234" };
            var modify = new SettingSecurityPinCodeVM(settings, PinCodeViewStatus.PincodeModify);
            // 1111 is not the current PIN, so the flow stays in PincodeModify with the Failed
            // state.
            TypePin(modify, "1111");
            Assert.Equal((PinCodeViewStatus.PincodeModify, BizTalk.Setting.SettingSecurity.ConfirmViewState.Failed), (modify.Status, modify.ViewState));
            TypePin(modify, "1234");
            // 5678 followed by the different 5670 sends the flow back to asking for a new code,
            // marked Failed.
            TypePin(modify, "5678");
            TypePin(modify, "5670");
            Assert.Equal((PinCodeViewStatus.PincodeModifyNewCode, BizTalk.Setting.SettingSecurity.ConfirmViewState.Failed), (modify.Status, modify.ViewState));
            // A three-digit entry still leaves the flow asking for a new code. After that, two
            // equal entries of 5678 save it and close with true.
            TypePin(modify, "567");
            Assert.Equal(PinCodeViewStatus.PincodeModifyNewCode, modify.Status);
            TypePin(modify, "5678");
            TypePin(modify, "5678");
            Assert.Equal(("5678", true), (settings.LockModePincode, modify.DialogResult));

            var reset = new SettingSecurityPinCodeVM(settings, PinCodeViewStatus.PincodeReset);
            // Four wrong tries end the reset: DialogResult false, with the stored PIN unchanged.
            for (int i = 0; i < 4; i++)
                TypePin(reset, "1234");
            Assert.Equal(("5678", false), (settings.LockModePincode, reset.DialogResult));
            // A fresh reset window given the right PIN clears the stored PIN to null.
            reset = new SettingSecurityPinCodeVM(settings, PinCodeViewStatus.PincodeReset);
            TypePin(reset, "5678");
            Assert.Null(settings.LockModePincode);
        }

        /// <summary>
        /// Each window kind that the code asks the window system for, and whose window the project
        /// holds, has a factory once the program's window system is made.
        /// </summary>
        [Fact]
        public void WindowSystem_HasAFactoryForEachWindowTheCodeAsksFor()
        {
            // Reads the private _factories field of the live window system. If that field is
            // renamed, GetField returns null and this line throws; if its type stops being an
            // IDictionary, the cast fails.
            var factories = (IDictionary)typeof(WindowSystem).GetField("_factories", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(GlobalApp.WindowSystem);
            // The assert message names the window kind that is missing.
            foreach (var windowType in new[]
            {
                WindowType.ConversationWindow, WindowType.ConversationLongTextViewer, WindowType.EmojiReactionWindow,
                WindowType.ConversationShowNotice, WindowType.ConversationShowAllContents, WindowType.SettingWindow,
                WindowType.SettingPincodeWindow, WindowType.MemberProfileWindow, WindowType.ProfileEditWindow,
                WindowType.AllListWindow, WindowType.InviteSpaceMemberWindow, WindowType.SelectMemberPicker,
                WindowType.ContentsWindow, WindowType.DocumentWindow, WindowType.ForwardMessage,
            })
                Assert.True(factories.Contains(windowType), $"{windowType} has no factory.");
        }
    }
}
