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
    }
}
