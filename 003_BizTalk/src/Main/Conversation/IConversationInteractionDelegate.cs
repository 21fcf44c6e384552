/*
 * What the message view needs from its interaction object: a stream of the input's blocked state,
 * a call to set that state up, and the reply, forward, forward-to-me and long-text commands.
 */
using BizTalk.Core.Model.Entity.Interface;
using BizTalk.Resources.Controls.Toast;
using ObnenixEmoticon.Model;
using System;
using System.Windows;
using System.Windows.Input;

namespace BizTalk.Main.Conversation
{
    public interface IConversationInteractionDelegate
    {
        IObservable<bool> observableIsBlockedConversationInput { get; }

        void InitBlockConversationInput();

        ICommand OnExecuteReplyCommand { get; }
        ICommand OnExecuteForwardCommand { get; }
        ICommand OnExecuteForwardMeCommand { get; }

        ICommand OnShowLongTextDetailCommand { get; }
    }
}
