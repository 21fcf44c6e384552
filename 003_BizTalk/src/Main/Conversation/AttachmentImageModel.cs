/*
 * Holds the state of one image attachment: its file model, its server-side id, key and size, its
 * upload and thumbnail URLs, its image metadata and local path, and two callbacks, one for
 * progress and one for completion. Every field is private and nothing in the class reads or writes
 * them.
 */
using System;
using BizTalk.Core.Model.Interface;

namespace BizTalk.Main.Conversation
{
    public class AttachmentImageModel
    {
        private IAttachFileModel _attachFileModel = default;
        private Action<IAttachFileModel> UploadedAndComplete;
        /// <summary>
        /// Progress arrives as one tuple of three longs named cur, all and speed.
        /// </summary>
        private Action<(long cur, long all, long speed)> UploadingProcess;
        private string attachment_id;
        private string attachment_key = default;
        private long attachment_size = 0;
        private string uploadUrl = default;
        private string thumbnailUrl = default;
        private long? thumbnailSize = default;
        private string filename = default;
        private string mimeType = default;
        private int _width = 0;
        private int _height = 0;
        private int _attachmentInfoType = default;
        private string localFilePath = default;
    }
}
