using System;
using System.Windows;
using BizTalk.Core.Profile.Context.User;

namespace BizTalk.Main.Member.Collection.CollectionItem.User.UserAction
{
    /// <summary>
    /// Sent through the messenger by a user action, for the window that carries it out.
    /// </summary>
    public abstract class UserActionMessage
    {
        protected UserActionMessage(IUserContext userContext, long userId, Window sourceWindow)
        {
            UserContext = userContext;
            UserId = userId;
            SourceWindow = sourceWindow;
        }

        public IUserContext UserContext { get; }
        public long UserId { get; }

        /// <summary>
        /// The window where the action was asked for; null when it is not known.
        /// </summary>
        public Window SourceWindow { get; }
    }

    /// <summary>
    /// Open the conversation of the signed-in user with the user.
    /// </summary>
    public sealed class OpenConversationMessage : UserActionMessage
    {
        public OpenConversationMessage(IUserContext userContext, long userId, Window sourceWindow) : base(userContext, userId, sourceWindow)
        {
        }
    }

    /// <summary>
    /// Turn the signed-in user's favourite of the user on or off; the page and action say where
    /// it was asked for.
    /// </summary>
    public sealed class ToggleFavoriteMessage : UserActionMessage
    {
        public ToggleFavoriteMessage(IUserContext userContext, long userId, Window sourceWindow, Enum pageName, Enum actionName) : base(userContext, userId, sourceWindow)
        {
            PageName = pageName;
            ActionName = actionName;
        }

        public Enum PageName { get; }
        public Enum ActionName { get; }
    }

    /// <summary>
    /// Show the user's profile.
    /// </summary>
    public sealed class OpenProfileMessage : UserActionMessage
    {
        public OpenProfileMessage(IUserContext userContext, long userId, Window sourceWindow) : base(userContext, userId, sourceWindow)
        {
        }
    }
}
