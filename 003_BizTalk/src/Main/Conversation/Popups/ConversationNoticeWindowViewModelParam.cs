/*
 * A window view model parameter that carries a stream of the conversation model; the stream can
 * only be set from inside this class.
 */
using BizTalk.Core.Model.EnumType;
using BizTalk.Core.Model.Interface;
using System;
using System.Reactive.Linq;

namespace BizTalk.Main.Conversation.Popups
{
	public class ConversationNoticeWindowViewModelParam : WindowViewModelParam
	{
		public IObservable<IConversationModel> RxConversationModel { get; private set; }
	}
}
