using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using BizTalk.Login;
using BizTalk.Main;
using Xunit;

namespace BizTalk.Tests
{
    /// <summary>
    /// Signs in by email as a user would, through the login window's view model.
    /// </summary>
    internal static class SignedIn
    {
        /// <summary>
        /// Types the email, confirms the code delivered to it, picks its first workspace and lets
        /// the space page answer; returns the main window's view model as the program made it.
        /// </summary>
        public static BizTalk.Main.MainWindowVM As(string email)
        {
            var login = Verified(email);
            var workspaces = (LoginedWorkSpacesVM)login.ViewModelStack.Current;
            workspaces.SelectWorkSpaceItemCommand.Execute(workspaces.IdentifyVerificationItems[0].WorkSpaceItems[0]);
            ((SpaceLoginVM)login.ViewModelStack.Current).LoadedCommand.Execute(null);
            return login.MainWindowVM;
        }

        /// <summary>
        /// The login window's view model, at the workspace list of the verified email.
        /// </summary>
        public static NewLoginVM Verified(string email)
        {
            var login = new NewLoginVM(false);
            var confirmPage = CodePage(login, email);
            DeliveredCode(email).Select(digit => digit.ToString()).ToArray().CopyTo(confirmPage.VerificationCode, 0);
            confirmPage.VerificationConfirmCommand.Execute(null);
            WaitFor(() => login.ViewModelStack.Current as LoginedWorkSpacesVM);
            return login;
        }

        /// <summary>
        /// Types the email on the first page and waits for the code page.
        /// </summary>
        public static LoginConfirmVM CodePage(NewLoginVM login, string email)
        {
            if (System.Windows.Application.Current == null)
                new App();
            var emailPage = (LoginEmailVM)login.ViewModelStack.Current;
            emailPage.CurrentLoginTypeVM.InputField = email;
            emailPage.ConfirmCommand.Execute(null);
            return WaitFor(() => login.ViewModelStack.Current as LoginConfirmVM);
        }

        /// <summary>
        /// The last code delivered to the email, read from the sign-in service's mailbox file.
        /// </summary>
        public static string DeliveredCode(string email)
        {
            return File.ReadAllLines(SignIn.SignInService.Mailbox).Last(line => line.StartsWith(email + " ")).Substring(email.Length + 1);
        }

        /// <summary>
        /// Has the window system open a stand-in window for the kind, and returns the params of
        /// the windows it opens.
        /// </summary>
        public static BlockingCollection<IWindowParam> Opened(WindowType windowType)
        {
            var opened = new BlockingCollection<IWindowParam>();
            GlobalApp.WindowSystem.Register(windowType, param =>
            {
                opened.Add(param);
                return new OpenedWindow { Param = param };
            });
            return opened;
        }

        /// <summary>
        /// Waits for the sign-in service's answer, which comes on another thread.
        /// </summary>
        public static T WaitFor<T>(Func<T> value)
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
    }

    /// <summary>
    /// A window that the window system opened in a test, in place of the program's own.
    /// </summary>
    internal class OpenedWindow : IWindow
    {
        public IWindowParam Param { get; set; }
        public void Show() { }
    }
}
