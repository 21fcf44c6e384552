/*
 * Holds nine content templates: regular text, long text, notice, custom, rich, image, decorated
 * text, unknown and reply. A bubble's content is given one of them.
 */
using System.Windows;
using System.Windows.Controls;
using EpBase.Logger;
using BizTalk.Core;
using BizTalk.Core.Extension;
using BizTalk.Core.Model.Entity.Interface;
using BizTalk.Main.Conversation.Reactions.ReactionButton;
using GalaSoft.MvvmLight.Threading;

namespace BizTalk.Main.Conversation
{
	/// <summary>
	/// TalkBubbleContent.xaml에 정의된 DataTemplate 를 선택함
	/// </summary>
	public class MessageBubbleContentDataTemplateSelector : DataTemplateSelector
	{
		/// <summary>
		/// One declaration covers all nine templates, and each field starts null.
		/// </summary>
		DataTemplate
			_regularTextMessageTemplate
			, _longTextMessageTemplate
			, _noticeMessageTemplate
			, _customMessageTemplate
			, _richMessageTemplate
			, _imageMessageTemplate
			, _decoratedTextMessageTemplate
			, _unknownMessageTemplate
			, _replyMessageTemplate;
	}
}
