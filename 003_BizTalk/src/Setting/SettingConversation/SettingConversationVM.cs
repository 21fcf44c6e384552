/*
 * View model that SettingPageModel creates for the Conversation page. It keeps app and user
 * settings, the cache folder path, a running size of cached data, and commands for the download
 * path, the shortcut and color windows, resetting the background color and deleting cached data.
 */
using BizTalk.MVVM;
using BizTalk.Setting.SettingConversation.Popup;
using System.Windows.Input;
using Hotkeyer;
using System.Collections.Generic;
using BizTalk.Core.Data.Config;
using BizTalk.Core.Model.Entity.Interface;
using BizTalk.Core.Model.Entity.Setting;
using BizTalk.Helper;
using BizTalk.Main.Conversation.Base;
using BizTalk.Main.Common;
using BizTalk.Model;
using BizTalk.Modules;
using BizTalk.Resources.Controls.Toast;
using BizTalk.Setting.App;
using BizTalk.Shortcut;
using GalaSoft.MvvmLight.Ioc;

namespace BizTalk.Setting.SettingConversation
{
    public class SettingConversationVM : BaseViewModel
    {
        private readonly string _shorcutUrl = "airgram://bizmeitalk/openChat?conversationId=99999999";
        /// <summary>
        /// Read from SessionHelper.CacheFolderPath once, when the view model is built.
        /// </summary>
        private readonly string _userDirectory = SessionHelper.CacheFolderPath;
        private readonly List<string> _cacheDirectories = null;

        /// <summary>
        /// Session단위 캐쉬만 계산
        /// </summary>
        private long _userCacheDataSize = 0;

        private readonly AppSettings _appSettings;
        private readonly UserSettings _userSettings;

        private ICommand _onDownloadPathChangeButtonClickCommand;
        private ICommand _openShortcutWindowCommand;
        private ICommand _openColorSelectorWindowCommand;
        private ICommand _initConversationBackgroundColorCommand;
        private ICommand _noFunctionCommand;
        private ICommand _deleteCacheDataCommand;
    }
}
