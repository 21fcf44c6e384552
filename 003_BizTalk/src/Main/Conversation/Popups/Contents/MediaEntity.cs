/*
 * A bindable media item of a conversation: one message with its ids, sender, deleted and highlight
 * flags, insertion time, selection state and list of attachments. MediaListViewModel creates one
 * for each image file, and the image viewer reads MessageId to download the file.
 */
using BizTalk.Core.Model.Entity;
using BizTalk.Core.Model.Entity.Interface;
using BizTalk.Core.Model.Interface;
using BizTalk.Message;
using EpWpfBase.Models.ScrollTimeModel.Interface;
using EpWpfBase.Models.SelectedModel.Interface;
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Reactive.Linq;
using System.Collections.Generic;
using BizTalk.Core.Enums;
using System.Runtime.CompilerServices;
using Newtonsoft.Json.Linq;

namespace BizTalk.Main.Conversation.Popups.Contents
{
    [ExcludeFromCodeCoverage]
    public partial class MediaEntity : INotifyPropertyChanged, ISelectedModel, IScrollTimeModel, IMediaEntity, IIdentifiable
    {
        #region Member variables -----------------------------------------------------

        public event PropertyChangedEventHandler PropertyChanged;
        
        private int _insertedTime;
        private long messageId;
        private long conversationId;
        private long senderId;
        private bool ofHighlight;
        private bool isDeleted;
        private IReadOnlyList<IMediaAttachmentEntity> attachmentList;
        private string messageCorrectType;
        private DateTime _insertedDateTime;
        private bool _isSelected;
        #endregion

        /// <summary>
        /// The media of a file message of the conversation.
        /// </summary>
        public MediaEntity(BizTalk.Core.Model.Entity.Interface.MessageBlock.IBlockFileEntity file)
        {
            messageId = file.MessageId;
            conversationId = file.ConversationId;
            senderId = file.SenderId;
            // Each media built from a file gets a single attachment. Its size is the length of the
            // file's bytes, so a 2048-byte file gives a size of 2048.
            attachmentList = new IMediaAttachmentEntity[] { new MediaAttachmentEntity(file.FileName, file.FileBytes.Length) };
        }

        /// <summary>
        /// A parameterless item leaves every id at 0 and the attachment list null.
        /// </summary>
        public MediaEntity()
        {
        }

        /// <summary>
        /// ImageViewerViewVM downloads the image it shows by this id.
        /// </summary>
        public long MessageId => messageId;
    }
}
