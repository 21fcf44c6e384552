using System;
using System.Diagnostics;
using System.Reactive.Disposables;
using System.Reflection;
using System.Threading;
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
        /// <summary>
        /// Waits for the sign-in service's answer, which comes on another thread.
        /// </summary>
        private static T WaitFor<T>(Func<T> value)
        {
            var watch = Stopwatch.StartNew();
            T result;
            while ((result = value()) == null || result.Equals(false))
            {
                Assert.True(watch.Elapsed < TimeSpan.FromSeconds(10), "No answer came.");
                Thread.Sleep(10);
            }
            return result;
        }

        [Fact]
        public void Login_AnEmailGetsTheCodePage_AndACodeNotIssuedIsRefused()
        {
            var login = new NewLoginVM(false);
            var emailPage = Assert.IsType<LoginEmailVM>(login.ViewModelStack.Current);
            Assert.IsType<EmailTypeVM>(emailPage.CurrentLoginTypeVM);

            emailPage.CurrentLoginTypeVM.InputField = "someone@example.com";
            Assert.True(emailPage.ConfirmCommand.CanExecute(null));
            emailPage.ConfirmCommand.Execute(null);
            var confirmPage = WaitFor(() => login.ViewModelStack.Current as LoginConfirmVM);

            new[] { "a", "b", "c", "d", "e", "f" }.CopyTo(confirmPage.VerificationCode, 0);
            confirmPage.VerificationConfirmCommand.Execute(null);
            WaitFor(() => confirmPage.ViewState == BizTalk.Login.ConfirmViewState.Failed);

            Assert.NotNull(confirmPage.VerificationErrorMessage);
            Assert.All(confirmPage.VerificationCode, Assert.Null);
            Assert.Same(confirmPage, login.ViewModelStack.Current);
            Assert.False(login.IsEnableResetAllIdentifyVerificationMenu());
            Assert.Null(login.SpaceInfo);

            confirmPage.PreviousPageCommand.Execute(null);
            Assert.Same(emailPage, login.ViewModelStack.Current);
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
            WaitFor(() => orgType.InputEnabled);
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
    }
}
