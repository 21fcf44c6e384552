/*
 * View model for the samples window. It holds search text, a login id, a password kept as a
 * SecureString rather than a plain string, and three popup commands.
 */
using GalaSoft.MvvmLight;
using System.Security;
using System.Windows;
using System.Windows.Input;

namespace BizTalk.Resources.Controls.Samples
{
    public class ControlSamplesVM : ViewModelBase
    {
        #region Field
        private string  _searchText = null;

        private string       _loginId = null;
        private SecureString _loginPwd = null;

        private ICommand _showTitleDimPopup = null;        
        private ICommand _showSubTitleDimPopup = null;
        private ICommand _showNoneTitleDimPopup = null;
        #endregion
    }
}
