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
            var forwardInfo = new ForwardInfo(message.ConversationId, new[] { new SourceMessageInfo(message.MessageId, null) });
            var userContext = UserContextResolver.Resolve(param.Team.TeamId);
            var window = new ForwardMessageWindow(param);
            window.DataContext = new ForwardMessageWindowVM(userContext, forwardInfo, info => Request.ForwardMessage(JobManager.MainJobServer, userContext, info), param.OptionalValueTypeParam == 1);
            return window;
        }
    }
}
