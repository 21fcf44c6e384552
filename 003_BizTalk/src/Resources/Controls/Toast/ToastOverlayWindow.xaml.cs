using BizTalk.Resources.Controls.Toast.View;
using BizTalk.Windows.Template;
using System.Windows;
using System.Windows.Interop;

namespace BizTalk.Resources.Controls.Toast
{
    public partial class ToastOverlayWindow : Window
    {
        #region Field

        /// <summary>
        /// Id of the owner window the overlay belongs to; null until set.
        /// </summary>
        private string _ownerWindiwId = null;
        private readonly BizTalk.Core.Profile.Context.User.IUserContext _context = null;
        #endregion

        public ToastOverlayWindow(BizTalk.Core.Profile.Context.User.IUserContext context)
        {
            _context = context;
            InitializeComponent();

            // A see-through layer over the owner: only the toasts show, and it never takes the
            // focus or a taskbar button.
            WindowStyle = WindowStyle.None;
            AllowsTransparency = true;
            Background = System.Windows.Media.Brushes.Transparent;
            ShowInTaskbar = false;
            ShowActivated = false;
        }
    }
}
