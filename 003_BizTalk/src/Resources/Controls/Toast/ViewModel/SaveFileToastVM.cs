/*
 * View model of a save-file toast shown outside windows, with a title, file name, error-state
 * flag, and click and close commands. Its style is the SaveFileToastStyle resource, or null when
 * that resource is absent.
 */
using BizTalk.Resources.Controls.Toast.View;
using GalaSoft.MvvmLight.Command;
using System.Windows.Input;
using BizTalk.Core.Logger;

namespace BizTalk.Resources.Controls.Toast.ViewModel
{
    public class SaveFileToastVM : WindowOutsideToastVM
    {
        #region Fields
        private string _title = null;
        private string _fileName = null;
        private bool _errorStateVisible = false;
        private ICommand _onClickToastCommand;
        private ICommand _onCloseToastCommand;
        #endregion

        public override System.Windows.Style GetToastStyle()
        {
            return FindToastStyle("SaveFileToastStyle");
        }
    }
}
