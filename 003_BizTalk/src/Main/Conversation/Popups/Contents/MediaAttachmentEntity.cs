/*
 * One attachment of a media message: its index, URLs, file name, pixel size, byte size and media
 * type, with change notification for bindings.
 */
using System.ComponentModel;
using BizTalk.Core.Model.Entity.Interface;

namespace BizTalk.Main.Conversation.Popups.Contents
{
    internal partial class MediaAttachmentEntity : IMediaAttachmentEntity
    {
        #region Member variables

        public event PropertyChangedEventHandler PropertyChanged;

        private int    _index;
        private string _url;
        private string _thumbnailUrl;
        private string _fileName;
        private int    _width;
        private int    _height;
        private long   _fileSize;
        private int    _mediaType;

        #endregion

        /// <summary>
        /// Only the name and size are set. The index, width, height and media type stay 0, and both
        /// URLs stay null.
        /// </summary>
        public MediaAttachmentEntity(string fileName, long fileSize)
        {
            _fileName = fileName;
            _fileSize = fileSize;
        }
    }
}
