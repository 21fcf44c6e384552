/*
 * Holds a link preview for a message: whether one exists, the link's title, description, host and
 * full URL, and its image together with the image's kind.
 */
using BizTalk.Core.Extension;
using BizTalk.Core.Profile.Context.User;
using BizTalk.Main.Conversation.Base;
using BizTalk.View.UIHelper;
using ControlzEx;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Messaging;
using System.Windows;
using System.Windows.Media;

namespace BizTalk.Main.Conversation.LinkScrap
{
	public class LinKScrapData : ObservableObject
	{
		private readonly IUserContext _userContext;

		bool _hasLinkScrap;

		/// <summary>
		/// These fields are static readonly, so the image size and the default backgrounds are
		/// shared by every preview.
		/// </summary>
		private static readonly double _linkScrapImageWidth;
		private static readonly double _linkScrapImageHeight;
		private static readonly SolidColorBrush[] _linkScrapDefaultImageBackgrounds;

		string _linkTitle;
		string _linkDescription;
		string _linkHost;
		string _linkFullURL;
		ImageSource _linkScrapImage;
		LinkScrapImageType _linkScrapType;
	}
}
