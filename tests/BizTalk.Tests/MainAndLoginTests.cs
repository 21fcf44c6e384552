/*
 * Drives the login view models the way a user would, by setting their inputs and executing their
 * commands. After each step it checks which page is on top of ViewModelStack, what UserContext
 * holds, and whether a command may run. Each test uses its own email address, and starts from a
 * fresh NewLoginVM or from the SignedIn helper. Where a command's result arrives later, the test
 * waits on a condition through SignedIn.WaitFor before asserting.
 */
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

            // Shifts every digit of the delivered code by one, modulo 10, so every digit is wrong.
            // For example, "1239" becomes "2340". The digits are copied into the page's
            // VerificationCode slots from the first slot on.
            code.Select(digit => ((digit - '0' + 1) % 10).ToString()).ToArray().CopyTo(confirmPage.VerificationCode, 0);
            confirmPage.VerificationConfirmCommand.Execute(null);
            SignedIn.WaitFor(() => confirmPage.ViewState == BizTalk.Login.ConfirmViewState.Failed);

            Assert.NotNull(confirmPage.VerificationErrorMessage);
            // A refused code is expected to clear every entered digit and to leave the confirm
            // page on top without a main window.
            Assert.All(confirmPage.VerificationCode, Assert.Null);
            Assert.Same(confirmPage, login.ViewModelStack.Current);
            Assert.Null(login.MainWindowVM);
        }

        [Fact]
        public void Login_AWorkspaceCreatedByAVerifiedEmail_IsSignedInto()
        {
            var login = SignedIn.Verified("creator@example.com");
            // The cast on the next line relies on the email page being current after this call.
            login.VerifyOtherIdentifyVerification();
            ((LoginEmailVM)login.ViewModelStack.Current).CreateWorkSpaceCommand.Execute(null);
            var createPage = (CreateWorkSpaceVM)login.ViewModelStack.Current;

            // The workspace name is still unset here, so this first attempt is expected to be
            // refused while the create page stays on top.
            createPage.CreateWorkSpaceCommand.Execute(null);
            Assert.True(createPage.IsInvalidWorkspaceName);
            Assert.Same(createPage, login.ViewModelStack.Current);

            createPage.WorkspaceName = "Team";
            createPage.CreateWorkSpaceCommand.Execute(null);
            var keyPage = (StoreRecoveryKeyVM)login.ViewModelStack.Current;
            // Only the check command has run at this point, and the store command is expected to
            // stay disabled until the read command has run as well.
            keyPage.CheckPrecautionCommand.Execute(null);
            Assert.False(keyPage.StoreRecoveryKeyCommand.CanExecute(null));
            keyPage.ReadPrecautionCommand.Execute(null);
            keyPage.StoreRecoveryKeyCommand.Execute(null);
            ((FinishedCreateWorkSpaceVM)login.ViewModelStack.Current).SkipInviteMemberCommand.Execute(null);

            Assert.NotNull(login.MainWindowVM);
            Assert.Equal(login.SpaceInfo.SpaceId, UserContext.CurrentContext.SpaceId);
            // A new LoginedWorkSpacesVM built for the same email is expected to list the "Team"
            // workspace under its first identification.
            Assert.Contains(new LoginedWorkSpacesVM(login, new BizTalk.Core.Model.Entity.IdentificationEntity("Email", "creator@example.com")).IdentifyVerificationItems[0].WorkSpaceItems,
                item => ((BizTalk.Core.Model.Entity.WorkspaceEntity)item.WorkspaceEntity).SpaceName == "Team");
        }

        [Fact]
        public void Login_TheVerifiedEmailCanBeUnlinked_AndIsForgotten()
        {
            var login = SignedIn.Verified("unlink@example.com");
            var workspaces = (LoginedWorkSpacesVM)login.ViewModelStack.Current;
            var item = workspaces.IdentifyVerificationItems[0];

            Assert.True(workspaces.UnlinkIdentifyVerificationCommand.CanExecute(item));
            // Unlinking is expected to empty the list, return to the email page and leave the
            // email unconfirmed in SignInService.
            workspaces.UnlinkIdentifyVerificationCommand.Execute(item);

            Assert.Empty(workspaces.IdentifyVerificationItems);
            Assert.IsType<LoginEmailVM>(login.ViewModelStack.Current);
            Assert.False(SignIn.SignInService.Instance.IsConfirmed("Email", "unlink@example.com"));
        }

        [Fact]
        public void Login_TypesSwitchInTurn_AndAnUnknownOrganizationOpensNoPage()
        {
            var login = new NewLoginVM(false);
            var emailPage = (LoginEmailVM)login.ViewModelStack.Current;

            // Text that is not an email address marks the input invalid and disables confirm.
            emailPage.CurrentLoginTypeVM.InputField = "not an address";
            Assert.True(emailPage.CurrentLoginTypeVM.IsInvalidInput);
            Assert.False(emailPage.ConfirmCommand.CanExecute(null));

            // Each switch moves to the next login type, in the order OrgTypeVM, then
            // EmailAndOrgTypeVM, then EmailTypeVM. The organization type keeps confirm disabled
            // until an address is typed.
            emailPage.SwitchLoginTypeCommand.Execute(null);
            var orgType = Assert.IsType<OrgTypeVM>(emailPage.CurrentLoginTypeVM);
            Assert.False(emailPage.ConfirmCommand.CanExecute(null));
            orgType.InputField = "https://org.example";
            Assert.True(emailPage.ConfirmCommand.CanExecute(null));

            // For an unknown organization, the test waits until input is enabled again and expects
            // the email page to still be on top.
            emailPage.ConfirmCommand.Execute(null);
            SignedIn.WaitFor(() => orgType.InputEnabled);
            Assert.Same(emailPage, login.ViewModelStack.Current);

            emailPage.SwitchLoginTypeCommand.Execute(null);
            Assert.IsType<EmailAndOrgTypeVM>(emailPage.CurrentLoginTypeVM);
            emailPage.SwitchLoginTypeCommand.Execute(null);
            Assert.IsType<EmailTypeVM>(emailPage.CurrentLoginTypeVM);
        }

        [Fact]
        public void Login_AWrongOrganizationAddressIsRefused_AndTheSettingsAddressSignsIn()
        {
            // WPF allows only one Application per AppDomain, so one is created only when none
            // exists yet.
            if (System.Windows.Application.Current == null)
                new App();
            var login = new NewLoginVM(false);
            var emailPage = (LoginEmailVM)login.ViewModelStack.Current;
            emailPage.SwitchLoginTypeCommand.Execute(null);
            var orgType = (OrgTypeVM)emailPage.CurrentLoginTypeVM;

            orgType.InputField = "https://localhost/other";
            emailPage.ConfirmCommand.Execute(null);
            SignedIn.WaitFor(() => orgType.InputEnabled);
            Assert.True(orgType.IsInvalidInput);
            Assert.Same(emailPage, login.ViewModelStack.Current);

            orgType.InputField = orgType.InputHint;
            Assert.StartsWith("https://localhost/", orgType.InputField);
            emailPage.ConfirmCommand.Execute(null);
            // The value WaitFor returns here is used as the SpaceLoginVM that the stack reaches,
            // and its LoadedCommand is run to finish signing in.
            SignedIn.WaitFor(() => login.ViewModelStack.Current as SpaceLoginVM).LoadedCommand.Execute(null);

            Assert.IsType<MainVM>(login.MainWindowVM.CurrentMainViewModel);
        }

        [Fact]
        public void Login_DeviceMenuItemsOpenTheirPages_AndEachGoesBack()
        {
            var login = new NewLoginVM(false);
            var emailPage = login.ViewModelStack.Current;
            // Opens the device authentication page. Every sub-page below is expected to return to
            // that same page instance.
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

            // Logging out is expected to go back to the very email page that was current first.
            devicePage.OnLogoutCommand.Execute(null);
            Assert.Same(emailPage, login.ViewModelStack.Current);
        }
    }
}
