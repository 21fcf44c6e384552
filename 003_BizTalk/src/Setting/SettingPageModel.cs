/*
 * Tracks the settings page on screen and keeps one view model per page, created on the first visit
 * and reused on every later one. MovePage ignores the page already shown; otherwise it fetches
 * that page's view model, records the page, then notifies CurrentPage and CurrentPageVM. Dispose
 * releases the view models created so far, once.
 */
using BizTalk.Core.Profile.Context.User;
using BizTalk.Main;
using BizTalk.MVVM;
using BizTalk.Setting.SettingAccount;
using BizTalk.Setting.SettingAdvance;
using BizTalk.Setting.SettingAlarm;
using BizTalk.Setting.SettingConversation;
using BizTalk.Setting.SettingGeneral;
using BizTalk.Setting.SettingLab;
using BizTalk.Setting.SettingProfile;
using BizTalk.Setting.SettingSecurity;
using BizTalk.Setting.SettingUsage;
using GalaSoft.MvvmLight;
using System;

namespace BizTalk.Setting
{
    /// <summary>
    /// None is the starting page, meaning nothing is shown yet; it has no view model.
    /// </summary>
    public enum SettingPage
    {
        None,
        General, Account, Profile, Conversation, Alarm, Security, Advance, DeveloperLab, Usage,
    }

    public class SettingPageModel : ObservableObject, IDisposable
    {
        //About Current Page
        private SettingPage _currentPage = SettingPage.None;
        private SettingPage _changingPage;

        //About SubViewModel
        private SettingGeneralVM _settingGeneralVM;
        private SettingAccountVM _settingAccountVM;
        private SettingProfileVM _settingProfileVM;
        private SettingConversationVM _settingConversationVM;
        private SettingAlarmVM _settingAlarmVM;
        private SettingSecurityVM _settingSecurityVM;
        private SettingLabVM _settingLabVM;
        private SettingAdvanceVM _settingAdvanceVM;
        private SettingUsageVM _settingUsageVM;
        private BaseViewModel _currentPageVM;

        /// <summary>
        /// Passed on only to the Usage page's view model.
        /// </summary>
        private readonly IUserContext _userContext;

        //About IDisposable
        private bool _disposed;

        public SettingPageModel(IUserContext userContext)
        {
            _userContext = userContext;
        }

        public SettingPage CurrentPage => _currentPage;
        public BaseViewModel CurrentPageVM => _currentPageVM;

        /// <summary>
        /// Shows the page, creating its view model the first time it is shown.
        /// </summary>
        public void MovePage(SettingPage page)
        {
            // Selecting the page already shown does nothing: no new view model and no
            // notification. A first call with None also returns here, because None is the start
            // value.
            if (page == _currentPage)
                return;

            // Fetched before the page is recorded, so if a page's constructor throws, CurrentPage
            // and CurrentPageVM keep their old values.
            _currentPageVM = GetOrCreatePage(page);
            _currentPage = page;
            // Raised after both fields are set, so a handler reading either property sees the new
            // page.
            RaisePropertyChanged(nameof(CurrentPage));
            RaisePropertyChanged(nameof(CurrentPageVM));
        }

        private BaseViewModel GetOrCreatePage(SettingPage page)
        {
            // Each case returns the stored view model, or creates and stores it in one expression.
            // For example, Alarm, then General, then Alarm again shows the same SettingAlarmVM
            // with its state.
            switch (page)
            {
                case SettingPage.General:
                    return _settingGeneralVM ?? (_settingGeneralVM = new SettingGeneralVM());
                case SettingPage.Account:
                    return _settingAccountVM ?? (_settingAccountVM = new SettingAccountVM());
                case SettingPage.Profile:
                    return _settingProfileVM ?? (_settingProfileVM = new SettingProfileVM());
                case SettingPage.Conversation:
                    return _settingConversationVM ?? (_settingConversationVM = new SettingConversationVM());
                case SettingPage.Alarm:
                    return _settingAlarmVM ?? (_settingAlarmVM = new SettingAlarmVM());
                case SettingPage.Security:
                    // The Security page gets App.UserData.UserSettings, read when the page is
                    // first created.
                    return _settingSecurityVM ?? (_settingSecurityVM = new SettingSecurityVM(BizTalk.App.UserData.UserSettings));
                case SettingPage.Advance:
                    return _settingAdvanceVM ?? (_settingAdvanceVM = new SettingAdvanceVM());
                case SettingPage.DeveloperLab:
                    return _settingLabVM ?? (_settingLabVM = new SettingLabVM());
                case SettingPage.Usage:
                    return _settingUsageVM ?? (_settingUsageVM = new SettingUsageVM(_userContext));
                default:
                    // None, or any value outside the enum, gives null, which MovePage then stores
                    // as CurrentPageVM.
                    return null;
            }
        }

        /// <summary>
        /// Releases the page view models created so far.
        /// </summary>
        public void Dispose()
        {
            // A second Dispose returns at once; the flag is set before disposing, so a re-entrant
            // call returns too.
            if (_disposed)
                return;

            _disposed = true;
            // Pages never visited are still null and are skipped.
            _settingGeneralVM?.Dispose();
            _settingAccountVM?.Dispose();
            _settingProfileVM?.Dispose();
            _settingConversationVM?.Dispose();
            _settingAlarmVM?.Dispose();
            _settingSecurityVM?.Dispose();
            _settingLabVM?.Dispose();
            _settingAdvanceVM?.Dispose();
            _settingUsageVM?.Dispose();
        }
    }
}
