/*
 * Modeless admin popup with two scroll viewers, one for requests and one for completed items;
 * Param exposes its window parameters.
 */
using BizTalk.Windows;
using BizTalk.Windows.Template;
using System.Windows;
using System.Windows.Controls;

namespace BizTalk.Main.More.Popups
{
    public partial class AdminDeviceAuthenticationWindow : PopupModelessWindow, IWindow
    {
        private IWindowParam _param;
        private ScrollViewer _requestScrollViewer;
        private ScrollViewer _completeScrollViewer;

        public IWindowParam Param => _param;
    }
}
