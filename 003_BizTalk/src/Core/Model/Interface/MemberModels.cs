namespace BizTalk.Core.Model.Interface
{
    /// <summary>
    /// Which parts of a user's profile the signed-in user may see.
    /// </summary>
    public interface IProfileVisibilityModel
    {
    }

    /// <summary>
    /// Gives the departments of the workspaces as the service keeps them.
    /// </summary>
    public partial interface IDepartmentModelProvider
    {
    }
}

namespace BizTalk.Core.Model.Entity.Interface
{
    /// <summary>
    /// One entry of a search result.
    /// </summary>
    public interface ICollectionEntity
    {
        long Id { get; }
    }

    /// <summary>
    /// Which fields of the signed-in user's profile may be edited.
    /// </summary>
    public interface IProfileEditableEntity
    {
    }

    /// <summary>
    /// A link through which the signed-in user shares their profile until it expires.
    /// </summary>
    public interface ISharedProfileLinkEntity
    {
    }

    /// <summary>
    /// A link that invites users into a workspace until it expires.
    /// </summary>
    public interface IUserInvitationEntity
    {
        string Code { get; }

        /// <summary>
        /// UTC.
        /// </summary>
        System.DateTime ExpiresAt { get; }
    }
}

namespace BizTalk.Core.UseCase
{
    /// <summary>
    /// Saves the edits of the signed-in user's profile.
    /// </summary>
    public partial class TalkEditProfileUseCase : TalkUseCase
    {
        private readonly long _userId;
        private readonly System.Collections.Generic.IReadOnlyDictionary<string, string> _fields;

        /// <summary>
        /// The fields by name; a field left out is cleared.
        /// </summary>
        public TalkEditProfileUseCase(long userId, System.Collections.Generic.IReadOnlyDictionary<string, string> fields)
        {
            _userId = userId;
            _fields = fields;
        }

        protected override EpBase.Result Execute()
        {
            return ToResult(SignIn.MemberDirectoryService.Instance.SetProfile(_userId, _fields));
        }
    }

    /// <summary>
    /// Asks which fields of the signed-in user's profile may be edited.
    /// </summary>
    public partial class GetProfileEditableUseCase
    {
    }
}

namespace BizTalk.Core.UseCase.Spaces
{
    /// <summary>
    /// Asks for the workspaces whose members the signed-in user can browse.
    /// </summary>
    public partial class TalkGetQueryableSpacesUseCase
    {
    }

    /// <summary>
    /// Asks for the workspaces whose departments the signed-in user can browse.
    /// </summary>
    public partial class TalkGetDepartmentQueryableSpacesUseCase
    {
    }
}
