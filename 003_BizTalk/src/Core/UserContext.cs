using BizTalk.Core.Profile.Context.User;

namespace BizTalk.Core.Profile.Context.User
{
    /// <summary>
    /// Context of one signed-in user's work (workspace, conversation), handed from view to view.
    /// </summary>
    public interface IUserContext
    {
    }
}

namespace BizTalk.Core.Profile.User
{
    /// <summary>
    /// A signed-in user's profile; it is that user's work context.
    /// </summary>
    public interface IUserProfile : IUserContext
    {
    }
}

namespace BizTalk.Model
{
    /// <summary>
    /// Settings of one signed-in user.
    /// </summary>
    public class UserSettings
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
}
