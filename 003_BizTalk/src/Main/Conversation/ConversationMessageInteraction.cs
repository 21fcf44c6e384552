/*
 * Carries out the reply, forward, forward-to-self and long-text actions on a message bubble. Each
 * command is built on first read and then cached. Each command passes its parameter through
 * Target, which falls back to the bubble recorded by OnMessageRightClicked when the parameter is
 * null, so a command invoked without a parameter acts on the message right-clicked last. Reply
 * pushes a ReplyModeVM into the observer given at construction. The others open dialogs through
 * the global window system.
 */
using System.Windows.Input;
using BizTalk.Core.Model.Interface;
using BizTalk.Windows;
using EpBase.Rx;
using System;

namespace BizTalk.Main.Conversation
{
    /// <summary>
    /// The message view's actions on one message: the reply, forward and long-text commands act on
    /// the message given, or else on the one last right-clicked.
    /// </summary>
    public class ConversationMessageInteraction
    {
        readonly IRxReadOnlyProperty<IConversationModel> _rxConversationModel;
        readonly IObserver<ReplyModeVM> _replyMode;
        /// <summary>
        /// Set only by OnMessageRightClicked and never cleared, so a later command with no
        /// parameter still acts on this bubble until the next right-click replaces it.
        /// </summary>
        IMessageBubble _rightClickedBubble;

        RxCommand<IMessageBubble> _onExecuteReplyCommand;
        RxCommand<IMessageBubble> _onExecuteForwardCommand;
        RxCommand<IMessageBubble> _onExecuteForwardMeCommand;
        RxCommand<IMessageBubble> _onShowLongTextDetailCommand;

        public ConversationMessageInteraction(IRxReadOnlyProperty<IConversationModel> rxConversationModel, IObserver<ReplyModeVM> replyMode)
        {
            _rxConversationModel = rxConversationModel;
            _replyMode = replyMode;
        }

        /// <summary>
        /// Reads the property's current value on each access, so it follows conversation changes
        /// after construction.
        /// </summary>
        public IConversationModel Conversation => _rxConversationModel.Value;

        public void OnMessageRightClicked(IMessageBubble bubble)
        {
            _rightClickedBubble = bubble;
        }

        /// <summary>
        /// Puts the input in reply mode for the message.
        /// </summary>
        public ICommand OnExecuteReplyCommand => _onExecuteReplyCommand ?? (_onExecuteReplyCommand = new RxCommand<IMessageBubble>(bubble =>
            Target(bubble, b => _replyMode.OnNext(new ReplyModeVM(b.ConversationId, b.MessageId, b.Sender)))));

        /// <summary>
        /// Passes false to the window builder, while the forward-me command passes true.
        /// </summary>
        public ICommand OnExecuteForwardCommand => _onExecuteForwardCommand ?? (_onExecuteForwardCommand = new RxCommand<IMessageBubble>(bubble =>
            Target(bubble, b => GlobalApp.WindowSystem.ShowDialog(WindowParamBuilder.CreateForwardMessageWindow(b, false)))));

        public ICommand OnExecuteForwardMeCommand => _onExecuteForwardMeCommand ?? (_onExecuteForwardMeCommand = new RxCommand<IMessageBubble>(bubble =>
            Target(bubble, b => GlobalApp.WindowSystem.ShowDialog(WindowParamBuilder.CreateForwardMessageWindow(b, true)))));

        public ICommand OnShowLongTextDetailCommand => _onShowLongTextDetailCommand ?? (_onShowLongTextDetailCommand = new RxCommand<IMessageBubble>(bubble =>
            Target(bubble, b => GlobalApp.WindowSystem.ShowDialog(WindowParamBuilder.CreateConversationLongTextViewer(b)))));

        /// <summary>
        /// A given bubble wins over the right-clicked one; when both are null the action is skipped
        /// without notice.
        /// </summary>
        void Target(IMessageBubble bubble, Action<IMessageBubble> action)
        {
            var target = bubble ?? _rightClickedBubble;
            if (target != null)
                action(target);
        }
    }
}
