/*
 * Represents a message bubble for an image file, holding its thumbnail, size, draft images and
 * download use case. It counts as uploading exactly while a draft model is set. Its click command
 * is made on first read and reused afterwards. Running it opens the contents window for this
 * bubble as a dialog, owned by the Window passed as the command parameter.
 */
using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Reactive.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using EpBase;
using EpBase.Logger;
using EpBase.StringHelper;
using EpBase.Rx;
using EpControlBase;
using EpControlBase.ImageStorage;
using BizTalk.Core;
using BizTalk.Core.UseCase;
using BizTalk.Core.Model.Interface.BubbleContents.Message;
using BizTalk.Core.Model.Entity.Interface.Attachment;
using BizTalk.Main.Profile.Context.ToastContext;
using BizTalk.Model;

namespace BizTalk.Main.Conversation
{
	public partial class ImageMessageBubble : DownloadableMessageBubble, IUploadableBubble
	{
		string _fallbackThumbnailUrl;
		Action<ImageSource, Stream> _imageLoadHandler;

		long _attachment_id = 0;

		private bool _bAnimationGif = false;

		string _imageSourceUri;
		ObservableCollection<AttachmentImageModel> _draftImages;
		/// <summary>
		/// Non-null while the images are a draft; IsUploading reads only this field.
		/// </summary>
		Core.Model.Interface.IImageDraftMessageModel _draftModel;
		double _thumbnailHeight;
		double _thumbnailWidth;
		Stream _aniGifImageSourceStream;
		TalkUseCase_HttpFileDownload _talkUseCase_HttpFileDownload;
		ImageSource _thumbnailSource;

		bool _showGifTag;
		Stretch _minThumbnailStretch;
		bool _isLoadFailed;
		bool _isDownloadFailedContents;

		/// <summary>
		/// Null until OnImageClickCommand is first read; after that the same instance is returned
		/// every time.
		/// </summary>
		RelayCommand<System.Windows.Window> _onImageClickCommand;
		ICommand _onGifFallbackCommand;

		/// <summary>
		/// Only passes the user and message to the downloadable base, so every field here starts at
		/// its default, for example _attachment_id at 0.
		/// </summary>
		public ImageMessageBubble(BizTalk.Core.Profile.Context.User.IUserContext userContext, BizTalk.Core.Model.Entity.Interface.IMessageEntity message) : base(userContext, message)
		{
		}

		/// <summary>
		/// The images stay drafts until their upload ends.
		/// </summary>
		public bool IsUploading => _draftModel != null;

		/// <summary>
		/// Opens the image in the image viewer, in front of the window clicked in.
		/// </summary>
		public ICommand OnImageClickCommand => _onImageClickCommand ?? (_onImageClickCommand = new RelayCommand<System.Windows.Window>(owner =>
			GlobalApp.WindowSystem.ShowDialog(BizTalk.Windows.WindowParamBuilder.CreateContentsWindow(this, owner))));
	}
}
