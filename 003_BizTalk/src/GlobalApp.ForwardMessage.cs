using BizTalk.Core.Profile.Context.User;
using BizTalk.Main;
using BizTalk.Main.Conversation;
using BizTalk.Main.ForwardMessage;
using BizTalk.Main.SignIn;

namespace BizTalk
{
    public static partial class GlobalApp
    {
        /// <summary>
        /// The forward window of the message the param carries: it lists the conversations of the
        /// team's signed-in user, and the message is forwarded to the one picked, or to the user's
        /// own chat when the param says so.
        /// </summary>
        private static IWindow CreateForwardMessageWindow(WindowParam param)
        {
            var message = (IMessageBubble)param.OptionalParam;
            var window = new ForwardMessageWindow(param);
            window.DataContext = CreateForwardMessageWindowVM(UserContextResolver.Resolve(param.Team.TeamId), message.ConversationId, message.MessageId, param.OptionalValueTypeParam == 1);
            return window;
        }

        /// <summary>
        /// The forward window's view model for the message: OK forwards it as the signed-in user
        /// of userContext.
        /// </summary>
        public static ForwardMessageWindowVM CreateForwardMessageWindowVM(IUserContext userContext, long conversationId, long messageId, bool toMe)
        {
            var forwardInfo = new ForwardInfo(conversationId, new[] { new SourceMessageInfo(messageId, null) });
            return new ForwardMessageWindowVM(userContext, forwardInfo, info => Request.ForwardMessage(JobManager.MainJobServer, userContext, info), toMe);
        }
    }
}
