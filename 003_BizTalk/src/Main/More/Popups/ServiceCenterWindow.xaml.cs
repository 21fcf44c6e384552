/*
 * Temporary popup whose Param returns its stored WindowParam through the IWindowParam interface.
 */
using System.Windows;
using System.Windows.Controls;
using BizTalk.MVVM.WorkItemManager;
using BizTalk.Windows;
using BizTalk.Windows.Template;

namespace BizTalk.Main.More.Popups
{
    public partial class ServiceCenterWindow : PopupTemporaryWindow, IWindow
    {
        private WindowParam _param;

        public IWindowParam Param => _param;
    }
}
