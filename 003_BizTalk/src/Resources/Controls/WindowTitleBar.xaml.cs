/*
 * The user control for a window title bar. Its layout comes from XAML via InitializeComponent, and
 * it keeps a title bar view model field that starts null.
 */
using BizTalk.MVVM;
using BizTalk.CBIntegration;
using BizTalk.Core.Logger;
using BizTalk.CustomControls.Controls;
using BizTalk.Windows.Template;
using EpBase.Capistream.Extension;
using System.Windows;
using System.Windows.Controls;

namespace BizTalk.Resources.Controls
{
    // Class: 각 윈도우 타이틀바(WindowTitlebar) 컨트롤러
    public partial class WindowTitleBar : BaseUserControl
    {
        #region Field

        private WindowTitleBarVM _windowTitleBarVM = null;
        #endregion

        public WindowTitleBar()
        {
            InitializeComponent();
        }
    }
}
