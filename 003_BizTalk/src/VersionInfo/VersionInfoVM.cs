/*
 * Window view model for version information. It keeps the running and latest version strings, a
 * stage string, and flags for whether an update is needed, whether update history is new, and
 * develop mode. Its four commands cover updating, showing update history, showing open-source
 * information, and a test crash report.
 */
using BizTalk.Core.Entities;
using BizTalk.Core.Logic;
using BizTalk.Core.Model.Entity;
using BizTalk.Core.Repository;
using BizTalk.Core.UseCase;
using BizTalk.Logic;
using BizTalk.MVVM;
using BizTalk.Native.Windows.Update;
using BizTalk.Share;
using BizTalk.Update;
using BizTalk.Utility;
using EpBase.Rx;
using log4net;
using System.Windows.Input;

namespace BizTalk.VersionInfo
{
    public class VersionInfoVM : BaseWindowViewModel
    {
        private string _productVersion;
        private string _stageInfo;
        private string _latestVersion;
        private bool _needUpdate;
        private bool _isNewUpdateHistory;
        private bool _isDevelopMode;

        private ICommand _onDoUpdateCommand;
        private ICommand _onShowUpdateHistoryCommand;
        private ICommand _onShowOpenSourceCommand;
        private ICommand _onTestCrashReportCommand;
    }
}
