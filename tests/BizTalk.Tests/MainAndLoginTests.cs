using System;
using System.Reactive.Disposables;
using System.Reflection;
using System.Linq;
using BizTalk.Core.Profile.Context.User;
using BizTalk.Core.Model.Interface;
using BizTalk.Core.Profile.User;
using BizTalk.Core.Service.Interface;
using BizTalk.Login;
using BizTalk.Main;
using BizTalk.Main.Bot;
using BizTalk.Main.Conversation;
using BizTalk.Model;
using BizTalk.MVVM;
using Xunit;

namespace BizTalk.Tests
{
    public class MainAndLoginTests
    {
        private class Profile : IUserProfile, IUserModelProvider
        {
            public long UserId => 1001;
            public long SpaceId => 1;
            public IUserModelProvider UserModelProvider => this;
            public IRxUserModel GetUserModel(long userId) => null;
            public string BusinessCardURL => null;
        }

        [Fact]
        public void Login_ByEmailWithTheDeliveredCode_OpensTheSignedInUsersMainWindow()
        {
            var mainWindowVM = SignedIn.As("someone@example.com");

            Assert.IsType<MainVM>(mainWindowVM.CurrentMainViewModel);
            Assert.NotNull(UserContext.CurrentContext);
            Assert.Same(UserContext.CurrentContext, App.Profile);
        }

        [Fact]
        public void Login_AWrongCodeIsRefused_AndThePageStays()
        {
            var login = new NewLoginVM(false);
            var confirmPage = SignedIn.CodePage(login, "wrong@example.com");
            string code = SignedIn.DeliveredCode("wrong@example.com");

            code.Select(digit => ((digit - '0' + 1) % 10).ToString()).ToArray().CopyTo(confirmPage.VerificationCode, 0);
            confirmPage.VerificationConfirmCommand.Execute(null);
            SignedIn.WaitFor(() => confirmPage.ViewState == BizTalk.Login.ConfirmViewState.Failed);

            Assert.NotNull(confirmPage.VerificationErrorMessage);
            Assert.All(confirmPage.VerificationCode, Assert.Null);
            Assert.Same(confirmPage, login.ViewModelStack.Current);
            Assert.Null(login.MainWindowVM);
        }

        [Fact]
        public void Login_AWorkspaceCreatedByAVerifiedEmail_IsSignedInto()
        {
            var login = SignedIn.Verified("creator@example.com");
            login.VerifyOtherIdentifyVerification();
            ((LoginEmailVM)login.ViewModelStack.Current).CreateWorkSpaceCommand.Execute(null);
            var createPage = (CreateWorkSpaceVM)login.ViewModelStack.Current;

            createPage.CreateWorkSpaceCommand.Execute(null);
            Assert.True(createPage.IsInvalidWorkspaceName);
            Assert.Same(createPage, login.ViewModelStack.Current);

            createPage.WorkspaceName = "Team";
            createPage.CreateWorkSpaceCommand.Execute(null);
            var keyPage = (StoreRecoveryKeyVM)login.ViewModelStack.Current;
            keyPage.CheckPrecautionCommand.Execute(null);
            Assert.False(keyPage.StoreRecoveryKeyCommand.CanExecute(null));
            keyPage.ReadPrecautionCommand.Execute(null);
            keyPage.StoreRecoveryKeyCommand.Execute(null);
            ((FinishedCreateWorkSpaceVM)login.ViewModelStack.Current).SkipInviteMemberCommand.Execute(null);

            Assert.NotNull(login.MainWindowVM);
            Assert.Equal(login.SpaceInfo.SpaceId, UserContext.CurrentContext.SpaceId);
            Assert.Contains(new LoginedWorkSpacesVM(login, new BizTalk.Core.Model.Entity.IdentificationEntity("Email", "creator@example.com")).IdentifyVerificationItems[0].WorkSpaceItems,
                item => ((BizTalk.Core.Model.Entity.WorkspaceEntity)item.WorkspaceEntity).SpaceName == "Team");
        }

        [Fact]
        public void Login_TypesSwitchInTurn_AndAnUnknownOrganizationOpensNoPage()
        {
            var login = new NewLoginVM(false);
            var emailPage = (LoginEmailVM)login.ViewModelStack.Current;

            emailPage.CurrentLoginTypeVM.InputField = "not an address";
            Assert.True(emailPage.CurrentLoginTypeVM.IsInvalidInput);
            Assert.False(emailPage.ConfirmCommand.CanExecute(null));

            emailPage.SwitchLoginTypeCommand.Execute(null);
            var orgType = Assert.IsType<OrgTypeVM>(emailPage.CurrentLoginTypeVM);
            Assert.False(emailPage.ConfirmCommand.CanExecute(null));
            orgType.InputField = "https://org.example";
            Assert.True(emailPage.ConfirmCommand.CanExecute(null));

            emailPage.ConfirmCommand.Execute(null);
            SignedIn.WaitFor(() => orgType.InputEnabled);
            Assert.Same(emailPage, login.ViewModelStack.Current);

            emailPage.SwitchLoginTypeCommand.Execute(null);
            Assert.IsType<EmailAndOrgTypeVM>(emailPage.CurrentLoginTypeVM);
            emailPage.SwitchLoginTypeCommand.Execute(null);
            Assert.IsType<EmailTypeVM>(emailPage.CurrentLoginTypeVM);
        }

        [Fact]
        public void Login_DeviceMenuItemsOpenTheirPages_AndEachGoesBack()
        {
            var login = new NewLoginVM(false);
            var emailPage = login.ViewModelStack.Current;
            login.Send_RegisterDevice();
            var devicePage = Assert.IsType<LoginDeviceAuthenticationVM>(login.ViewModelStack.Current);

            devicePage.OnRequestRecoveryKeyCommand.Execute(null);
            var recoveryKeyPage = Assert.IsType<LoginDeviceAdminAuthByRecoveryKeyVM>(login.ViewModelStack.Current);
            recoveryKeyPage.PreviousPageCommand.Execute(null);
            Assert.Same(devicePage, login.ViewModelStack.Current);

            devicePage.OnLostRecoveryKeyCommand.Execute(null);
            var emergencyKeyPage = Assert.IsType<LoginDeviceAdminAuthByEmergencyKeyVM>(login.ViewModelStack.Current);
            emergencyKeyPage.OnPreviousPageCommand.Execute(null);
            Assert.Same(devicePage, login.ViewModelStack.Current);

            devicePage.OnRequestToAdminCommand.Execute(null);
            Assert.IsType<LoginDeviceAuthenticationAdminVM>(login.ViewModelStack.Current);
            ((LoginDeviceAuthenticationAdminVM)login.ViewModelStack.Current).OnCancelRequestCommand.Execute(null);
            Assert.Same(devicePage, login.ViewModelStack.Current);

            devicePage.OnLogoutCommand.Execute(null);
            Assert.Same(emailPage, login.ViewModelStack.Current);
        }

        [Fact]
        public void MainWindow_LocksOnlyWithAPin_AndOnlyTheRightPinShowsTheMainPageAgain()
        {
            var settings = new UserSettings();
            var windowVMType = typeof(MainVM).Assembly.GetType("BizTalk.Main.MainWindowVM");
            var windowVM = Activator.CreateInstance(windowVMType, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object[] { new Profile(), settings }, null);
            Func<object> current = () => windowVMType.GetProperty("CurrentMainViewModel").GetValue(windowVM);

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

        [Fact]
        public void MainPages_AreMadeOnceWhenFirstShown_AndReleasedWithTheModel()
        {
            var mainVM = new MainVM(new Profile(), new UserSettings(), new EpBase.Rx.RxProperty<bool>(false));
            var pages = mainVM.MainPageModel;
            Assert.Null(pages.CurrentVM);

            mainVM.MovePageCommand.Execute(MainPageType.Conversation);
            var conversationList = Assert.IsType<ConversationListVM>(pages.CurrentVM);
            bool released = false;
            conversationList.Disposables.Add(Disposable.Create(() => released = true));

            mainVM.MovePageCommand.Execute(MainPageType.Bot);
            Assert.IsType<BotListVM>(pages.CurrentVM);
            Assert.Equal(MainPageType.Bot, pages.CurrentPageStatus);

            mainVM.MovePageCommand.Execute(MainPageType.Conversation);
            Assert.Same(conversationList, pages.CurrentVM);
            Assert.False(released);

            mainVM.Dispose();
            Assert.True(released);
        }
    }
}
