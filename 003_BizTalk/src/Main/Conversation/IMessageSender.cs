/*
 * Sends the given text as a message through DoSendMessage.
 */
namespace BizTalk.Main.Conversation { using System;
	public interface IMessageSender { void DoSendMessage(string message);
	}
}
