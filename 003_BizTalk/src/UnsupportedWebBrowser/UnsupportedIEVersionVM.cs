/*
 * An MVVM Light view model holding two relay commands, one taking a string parameter and one
 * taking the Window; neither field is readonly.
 */
using BizTalk.Browser;
using BizTalk.Notifications;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using System.Windows;

namespace BizTalk.UnsupportedWebBrowser
{
    /// <summary>
    ///   <see cref="UnsupportedIEVersionWindow"/> 에 대한 ViewModel 
    /// </summary>
    public class UnsupportedIEVersionVM : ViewModelBase
    {
        private RelayCommand<string> _downloadInternetExplorerCommand;
        private RelayCommand<Window> _closeCommand;
    }
}
