using System.Windows;
using System.Windows.Controls;
using BizTalk.MVVM.WorkItemManager;
using BizTalk.Windows;
using BizTalk.Windows.Template;

namespace BizTalk.Main.More.Popups
{
    public partial class ServiceCenterWindow : PopupTemporaryWindow, IWindow
    {
        /// <summary>
        /// Concrete WindowParam, not the IWindowParam that other popups keep.
        /// </summary>
        private WindowParam _param;
        internal Grid Grid_Root;
        internal Separator Top_Separator;
        internal Grid Grid_Content;
    }
}
