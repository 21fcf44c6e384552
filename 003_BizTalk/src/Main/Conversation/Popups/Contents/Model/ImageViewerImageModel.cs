using System;
using System.IO;
using System.Windows.Media;
using BizTalk.Core.Model.Entity;
using BizTalk.Core.Model.Entity.Interface;
using BizTalk.Core.Model.Interface;

namespace BizTalk.Main.Conversation.Popups.Contents.Model
{
    public partial class ImageViewerImageModel : IDisposable
    {
        /// <summary>
        /// ImageSource 적용여부
        /// </summary>
        public bool RxApplyImageSource { get => _rxApplyImageSource; set => _rxApplyImageSource = value; }

        /// <summary>
        /// D2D 이미지 스트림
        /// </summary>
        public Stream ImageStream { get => _imageStream; set => _imageStream = value; }
        
        /// <summary>
        /// DX 이미지 변환 소스
        /// </summary>
        public ImageSource NormalImageSource
        {
            get => _normalImageSource;
            set => _normalImageSource = value;
        }

        /// <summary>
        /// Starts false, so no image source is applied until loading sets it.
        /// </summary>
        private bool _rxApplyImageSource = false;
        /// <summary>
        /// Direct2D path reads from this stream; the normal path uses NormalImageSource instead.
        /// </summary>
        private Stream _imageStream;
        private ImageSource _normalImageSource;

        /// <summary>
        /// Releases the image stream; the model holds no image afterwards.
        /// </summary>
        public void Dispose()
        {
            _imageStream?.Dispose();
            _imageStream = null;
            _normalImageSource = null;
            _rxApplyImageSource = false;
        }
    }
}
