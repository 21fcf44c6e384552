/*
 * Holds the data of an image block in a message: source, thumbnail, size, caption, description,
 * image count and link value. Cleanup releases the animated GIF stream and then runs the base
 * cleanup.
 */
using BizTalk.Core.Model.Entity.Interface.BubbleContents.Block;
using BizTalk.Core.UseCase;
using EpBase.Rx;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using System.IO;
using System.Reactive.Linq;
using System.Windows.Media;

namespace BizTalk.Main.Conversation
{
	/// <summary>
	/// 이미지 블록 컨텐츠
	/// </summary>
	public class ImageBlock : BaseBlock
	{
		private TalkUseCase_HttpFileDownload _talkUseCase_HttpFileDownload;

		string _imageSourceUri;
		private bool _bIsAnimatedGif = false;
		ImageSource _thumbnailSource;

		Stream _aniGifImageSourceStream;

		Stretch _minThumbnailStretch;

		private int _width;
		private int _height;

		string _caption;
		string _description;
		int _imageCount;
		string _moreImageText;
		string _linkActionValue;

		/// <summary>
		/// Releases the stream of an animated GIF.
		/// </summary>
		public override void Cleanup()
		{
			_aniGifImageSourceStream?.Dispose();
			// Clearing the field makes a second Cleanup skip the dispose instead of disposing the
			// same stream again.
			_aniGifImageSourceStream = null;
			base.Cleanup();
		}
	}
}
