/*
 * A bindable record for a file sent in a conversation. It holds the identifiers of the file and
 * its message, the file's name, size, kind, extension and path, its sender, a deleted flag, and
 * the time it was inserted as both a number and a DateTime. Through the selection and scroll-time
 * interfaces it carries its own selected state.
 */
using System;
using System.ComponentModel;
using BizTalk.Core.Model.Entity.Interface;
using BizTalk.Core.Model.Interface;
using EpWpfBase.Models.ScrollTimeModel.Interface;
using EpWpfBase.Models.SelectedModel.Interface;

namespace BizTalk.Main.Conversation.Popups.Contents
{
    public partial class FileEntity : INotifyPropertyChanged, ISelectedModel, IScrollTimeModel, IFileEntity, IIdentifiable
    {
        #region Member variables

        /// <summary>
        /// Raised for property changes, so lists bound to the entity can refresh a single row.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        private long       _fileId;
        private long       _messageId;
        private string     _fileName;
        private long       _fileSize;
        private long       _senderId;
        private string     _fileExt;
        private int        _fileKind;
        private string     _filePath;
        private bool       _isDeleted;
        private IUserModel _userModel;
        /// <summary>
        /// The insertion time is kept both as an int and as a DateTime.
        /// </summary>
        private int        _insertedTime;
        private DateTime   _insertedDateTime;
        private bool       _isSelected;

        #endregion
    }
}
