/*
 * View model that SettingPageModel creates for the Advance page. Its fields hold the proxy
 * settings (a use flag, server, port as text, user and password), a waiting-for-diagnosis flag and
 * an apply command.
 */
using BizTalk.Core.Data.Config;
using BizTalk.Main;
using BizTalk.MVVM;
using BizTalk.Resources.Controls.Toast;
using BizTalk.Util;
using GalaSoft.MvvmLight.Command;
using System.Windows;

namespace BizTalk.Setting.SettingAdvance
{
    public class SettingAdvanceVM : BaseViewModel
    {
        private bool _useProxy;       
        private string _proxyServer;        
        private string _proxyPort;       
        private string _proxyUser;       
        private string _proxyPassword;
        private bool _waitingDiagnosisResult;
        private RelayCommand _applyProxyCommand;
    }
}
