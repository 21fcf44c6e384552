/*
 * Base for message bubbles that carry a file. It keeps the download's info, saved name and size,
 * checksum, progress and transfer state, along with relay commands for saving, opening the folder
 * and running the file. Subclasses such as FileMessageBubble build on the protected download info
 * and saved size.
 */
using BizTalk.Common.Message;
using BizTalk.Core.Model.Entity.Interface;
using BizTalk.Core.Model.Interface;
using BizTalk.Util.Constant;
using EpBase.Logger;
using System.Reactive;
using System.Reactive.Linq;
using System.Windows;
using BizTalk.Extensions;
using BizTalk.Main.Conversation.Popups.Contents;
using BizTalk.Contents.Dialogs.ArchiveSlot;
using BizTalk.Platform.PopupDialogWindow.ViewFactory;
using BizTalk.MVVM;
using GalaSoft.MvvmLight.Command;
using BizTalk.Util.Converter;
using BizTalk.Util.Config;
using BizTalk.Setting.Config;
using System.Web;
using BizTalk.Windows;
using BizTalk.Resources.Controls.Toast;
using BizTalk.Util.Tiara;
using BizTalk.Core.Model;
using BizTalk.Core.UseCase.Conversation;
using BizTalk.Contents;
using BizTalk.Resources;

namespace BizTalk.Main.Conversation
{
    public abstract class DownloadableMessageBubble : UserMessageBubble
    {
        IDownloadFileModel _downloadFileModel;
        protected DownloadFileInfo _downloadInfo;

        string _savedFileName;
        protected string _fileCrc32;
        protected long _savedFileSize;
        long _progressValue;
        DownloadTransferStateType _downloadTransferState;
        RelayCommand _onSaveCommand;
        RelayCommand _onSaveAsCommand;
        RelayCommand _onOpenFolderCommand;
        RelayCommand _onExecuteFileCommand;

        /// <summary>
        /// Leaves _downloadInfo null, so FileName returns null.
        /// </summary>
        protected DownloadableMessageBubble()
        {
        }

        /// <summary>
        /// The bubble of a message that carries a file, downloaded under the file's name.
        /// </summary>
        protected DownloadableMessageBubble(BizTalk.Core.Profile.Context.User.IUserContext userContext, IMessageEntity message) : base(userContext, message)
        {
            // The message must be a MessageEntity, since it is cast to read the file name; only
            // the name is filled in.
            _downloadInfo = new DownloadFileInfo { FileName = ((BizTalk.Core.Model.Entity.MessageEntity)message).FileName };
        }

        /// <summary>
        /// Null whenever the download info is missing.
        /// </summary>
        public string FileName => _downloadInfo?.FileName;
    }
}
