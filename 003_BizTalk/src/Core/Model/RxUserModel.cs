using System;
using System.Collections.Generic;
using BizTalk.Core.Model.Entity.Interface;
using BizTalk.Core.Model.EnumType;

namespace BizTalk.Core.Model.Interface
{
    /// <summary>
    /// One user as streams: each stream hands its current value on subscription and every later
    /// change.
    /// </summary>
    public interface IRxUserModel
    {
        long Id { get; }

        /// <summary>
        /// The user's record as the service keeps it.
        /// </summary>
        IUserEntity BaseUser { get; }

        IObservable<string> RxDisplayName { get; }

        /// <summary>
        /// The departments the user belongs to, the main one first.
        /// </summary>
        IObservable<IReadOnlyList<string>> RxDepartmentNames { get; }

        IObservable<string> RxStatusMessage { get; }

        /// <summary>
        /// Address of the profile image; null or empty when the user has none.
        /// </summary>
        IObservable<string> RxProfileImageUrl { get; }

        /// <summary>
        /// The profile image to show; null when the user has none.
        /// </summary>
        IObservable<System.Windows.Media.ImageSource> RxProfileImageWpfSource { get; }

        IObservable<UserStatus> RxStatus { get; }
        IObservable<SpaceType> RxSpaceType { get; }
        IObservable<long> RxSpaceId { get; }
        IObservable<bool> RxIsFavorite { get; }

        /// <summary>
        /// True while the user is within the working hours, false outside them; null while they
        /// are not known.
        /// </summary>
        IObservable<bool?> RxWorkHour { get; }
        IObservable<bool> RxOnVacation { get; }

        /// <summary>
        /// Start and end of the working hours as UTC times in Unix milliseconds; 0 when not set.
        /// </summary>
        IObservable<long> RxWorkTimeFrom { get; }
        IObservable<long> RxWorkTimeTo { get; }

        /// <summary>
        /// The user's settings as the signed-in user sees them; made on first use.
        /// </summary>
        Lazy<IObservable<IUserSettingEntity>> RxUserSetting { get; }

        /// <summary>
        /// Whether the user is shown to the signed-in user with the member actions; made on first
        /// use.
        /// </summary>
        Lazy<IObservable<bool>> RxVisibility { get; }
    }

    /// <summary>
    /// A department as the service keeps it.
    /// </summary>
    public interface IDepartmentModel
    {
        bool IsFavorite { get; }
        IEnumerable<ILinkedDepartmentEntity> Ancestors { get; }
        IEnumerable<long> LeaderIds { get; }
    }

    /// <summary>
    /// A workspace as the service keeps it.
    /// </summary>
    public interface ISpaceModel
    {
    }
}

namespace BizTalk.Core.Model.Entity.Interface
{
    using BizTalk.Core.Model.EnumType;

    /// <summary>
    /// The settings of a user that decide what others see of them.
    /// </summary>
    public interface IUserSettingEntity
    {
        /// <summary>
        /// Time zone id; null when the user has not set one.
        /// </summary>
        string TimezoneId { get; }
        UserInfoVisibleState VisibleState { get; }
        bool IsShowWorkTime { get; }
    }

    /// <summary>
    /// A department on the path from the root to a department.
    /// </summary>
    public interface ILinkedDepartmentEntity
    {
    }

    public enum UserStatus
    {
        Active,
        Deactivated,
        Withdrawal,
    }

    /// <summary>
    /// State of a task for one assignee.
    /// </summary>
    public enum TaskStatus
    {
    }
}

namespace BizTalk.Core.Model.EnumType
{
    public enum SpaceType
    {
        Unknown,
    }

    /// <summary>
    /// How much of a user's information the signed-in user may see; the order matters: states
    /// below MySelf show nothing, states above it show what the user chose to show.
    /// </summary>
    public enum UserInfoVisibleState
    {
        Disable,
        MySelf,
        Visible,
    }

    public static class UserInfoVisibleStateExtensions
    {
        public static bool IsInvisible(this UserInfoVisibleState state)
        {
            return state < UserInfoVisibleState.MySelf;
        }
    }

    /// <summary>
    /// Analytics names imported by the tracking logs.
    /// </summary>
    public enum TiaraAction
    {
    }

    public enum TiaraPage
    {
    }

    public enum TiaraPath
    {
    }
}

namespace BizTalk.Core.Network.Request.Errors
{
    /// <summary>
    /// Error of a failed request to the service.
    /// </summary>
    public enum HttpResponseErrorCode
    {
    }
}

namespace BizTalk.Core.Service.Interface
{
    using BizTalk.Core.Model.Interface;

    /// <summary>
    /// Gives the model of a user by id.
    /// </summary>
    public interface IUserModelProvider
    {
        IRxUserModel GetUserModel(long userId);
    }
}
