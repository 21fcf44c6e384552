/*
 * A toast config for a saved file, always of type FileSave at the bottom-right popup position. It
 * carries the download file entity and the toast's id.
 */
using System.Windows;
using BizTalk.Resources.Controls.Toast;
using BizTalk.Core.Model.Entity.Interface;
using BizTalk.Core.Logger;

namespace BizTalk.Resources.Controls.Toast
{
    public class SaveFileToastConfig : IToastConfig
    {
        #region Fields
        private readonly IDownloadFileEntity _downloadFileEntity;
        private readonly long _toastId;
        #endregion

        #region Properties
        public ToastType Type => ToastType.FileSave;

        public ToastPositionEx Position => ToastPositionEx.BottomRightPopup;

        public long ToastId => _toastId;
        #endregion
    }
}
