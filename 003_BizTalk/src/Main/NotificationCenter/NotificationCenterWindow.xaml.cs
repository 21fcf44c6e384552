/*
 * Modeless popup for the notification center; Param exposes its window parameters.
 */
using BizTalk.Windows;
using BizTalk.Windows.Template;
using System.Windows;
using System.Windows.Interop;

namespace BizTalk.Main.NotificationCenter
{
    public partial class NotificationCenterWindow : PopupModelessWindow, IWindow
    {
        private IWindowParam _param;

        public IWindowParam Param => _param;
    }
}
