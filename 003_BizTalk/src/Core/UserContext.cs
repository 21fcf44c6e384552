using BizTalk.Core.Profile.Context.User;

namespace BizTalk.Core.Profile.Context.User
{
    /// <summary>
    /// Context of one signed-in user's work (workspace, conversation), handed from view to view.
    /// </summary>
    public interface IUserContext
    {
        /// <summary>
        /// The signed-in user.
        /// </summary>
        long UserId { get; }

        /// <summary>
        /// The workspace the user works in.
        /// </summary>
        long SpaceId { get; }

        /// <summary>
        /// The users as this signed-in user sees them.
        /// </summary>
        BizTalk.Core.Service.Interface.IUserModelProvider UserModelProvider { get; }
    }

    /// <summary>
    /// Holds the context of the user who works in the program now; it changes when the program
    /// signs in or switches users.
    /// </summary>
    public static class UserContext
    {
        public static IUserContext CurrentContext { get; set; }
    }
}

namespace BizTalk.Core.Profile.User
{
    /// <summary>
    /// A signed-in user's profile; it is that user's work context.
    /// </summary>
    public interface IUserProfile : IUserContext
    {
        /// <summary>
        /// The address of the user's business card, in parts separated by ';'; null when the user
        /// has none.
        /// </summary>
        string BusinessCardURL { get; }
    }
}

namespace BizTalk.Model
{
    /// <summary>
    /// Settings of one signed-in user.
    /// </summary>
    public partial class UserSettings
    {
    }
}

namespace BizTalk.Core.Model.Entity.Interface
{
    /// <summary>
    /// A verified identification (an email address or an organization login address) and the
    /// workspaces reached with it.
    /// </summary>
    public interface IIdentificationEntity
    {
        string Type { get; }
        string Value { get; }
    }

    public interface IUserEntity
    {
        bool IsBot { get; }

        /// <summary>
        /// True for a bot that acts for the signed-in user; null when not known.
        /// </summary>
        bool? IsMyActionBot { get; }

        /// <summary>
        /// Whether a conversation can be opened with the user.
        /// </summary>
        bool IsChatable { get; }
    }
}

namespace BizTalk.Core.ViewModels
{
    /// <summary>
    /// Tells how users relate to the signed-in user of a window.
    /// </summary>
    public interface IUserRelationResolver
    {
    }
}

namespace BizTalk.Core.Model.Entity
{
    using BizTalk.Core.Model.Entity.Interface;

    public class IdentificationEntity : IIdentificationEntity
    {
        public IdentificationEntity(string type, string value)
        {
            Type = type;
            Value = value;
        }

        public string Type { get; }
        public string Value { get; }
    }

    /// <summary>
    /// A workspace that a verified identification signs in to.
    /// </summary>
    public class WorkspaceEntity : IdentificationEntity
    {
        public WorkspaceEntity(IIdentificationEntity identification, long spaceId, string spaceName) : base(identification.Type, identification.Value)
        {
            SpaceId = spaceId;
            SpaceName = spaceName;
        }

        public long SpaceId { get; }
        public string SpaceName { get; }
    }
}
