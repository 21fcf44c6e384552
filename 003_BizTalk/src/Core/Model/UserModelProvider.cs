using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using BizTalk.Core.Model.Entity.Interface;
using BizTalk.Core.Model.EnumType;
using BizTalk.Core.Model.Interface;
using BizTalk.Core.Profile.Context.User;
using BizTalk.Core.Service.Interface;
using SignIn;

namespace BizTalk.Core.Model
{
    /// <summary>
    /// The users of the member directory as the signed-in user of the context sees them; one
    /// model per user, which follows the directory.
    /// </summary>
    public class UserModelProvider : IUserModelProvider
    {
        private readonly IUserContext _userContext;
        private readonly Dictionary<long, RxUserModel> _models = new Dictionary<long, RxUserModel>();

        public UserModelProvider(IUserContext userContext)
        {
            _userContext = userContext;
        }

        /// <summary>
        /// Null for a user the directory does not hold.
        /// </summary>
        public IRxUserModel GetUserModel(long userId)
        {
            lock (_models)
            {
                if (!_models.TryGetValue(userId, out var model) && MemberDirectoryService.Instance.GetMember(userId) != null)
                    _models[userId] = model = new RxUserModel(_userContext, userId);
                return model;
            }
        }
    }

    /// <summary>
    /// One user of the member directory; each stream gives the user's value now and each change.
    /// A search result lists it.
    /// </summary>
    public class RxUserModel : IRxUserModel, IUserEntity, IUserSettingEntity, ICollectionEntity
    {
        private readonly IUserContext _userContext;
        private readonly BehaviorSubject<Member> _member;
        private readonly BehaviorSubject<Member> _viewer;

        public RxUserModel(IUserContext userContext, long userId)
        {
            _userContext = userContext;
            Id = userId;
            _member = new BehaviorSubject<Member>(MemberDirectoryService.Instance.GetMember(userId));
            _viewer = new BehaviorSubject<Member>(MemberDirectoryService.Instance.GetMember(userContext.UserId));
            MemberDirectoryService.Instance.MemberChanged += changedId =>
            {
                if (changedId == userId)
                    _member.OnNext(MemberDirectoryService.Instance.GetMember(userId));
                if (changedId == userContext.UserId)
                    _viewer.OnNext(MemberDirectoryService.Instance.GetMember(userContext.UserId));
            };
        }

        public long Id { get; }
        public IUserEntity BaseUser => this;
        public bool IsBot => false;
        public bool? IsMyActionBot => null;
        public bool IsChatable => true;

        /// <summary>
        /// The nickname, else the name, else the email the user signed in with.
        /// </summary>
        public IObservable<string> RxDisplayName => Follow(m => Field(m, "Nickname") ?? Field(m, "Name") ?? m.Email);
        public IObservable<IReadOnlyList<string>> RxDepartmentNames => Follow(m => (IReadOnlyList<string>)new[] { Field(m, "DepartmentInfos") }.Where(d => d != null).ToList());
        public IObservable<string> RxStatusMessage => Follow(m => Field(m, "Introduction"));
        public IObservable<string> RxProfileImageUrl => Observable.Return<string>(null);
        public IObservable<System.Windows.Media.ImageSource> RxProfileImageWpfSource => Observable.Return<System.Windows.Media.ImageSource>(null);
        public IObservable<UserStatus> RxStatus => Observable.Return(UserStatus.Active);
        public IObservable<SpaceType> RxSpaceType => Observable.Return(SpaceType.Unknown);
        public IObservable<long> RxSpaceId => Follow(m => m.SpaceId);
        public IObservable<bool> RxIsFavorite => _viewer.Select(v => v?.Favorites.Contains(Id) == true).DistinctUntilChanged();
        public IObservable<bool?> RxWorkHour => Follow(m => m.WorkHour);
        public IObservable<bool> RxOnVacation => Follow(m => m.OnVacation);
        public IObservable<long> RxWorkTimeFrom => Follow(m => m.WorkTimeFrom);
        public IObservable<long> RxWorkTimeTo => Follow(m => m.WorkTimeTo);
        public Lazy<IObservable<IUserSettingEntity>> RxUserSetting => new Lazy<IObservable<IUserSettingEntity>>(() => Observable.Return<IUserSettingEntity>(this));
        public Lazy<IObservable<bool>> RxVisibility => new Lazy<IObservable<bool>>(() => Observable.Return(true));

        /// <summary>
        /// The directory keeps no time zone or visibility choice: the user sees all of their own,
        /// others see what the user shows.
        /// </summary>
        public string TimezoneId => null;
        public UserInfoVisibleState VisibleState => Id == _userContext.UserId ? UserInfoVisibleState.MySelf : UserInfoVisibleState.Visible;
        public bool IsShowWorkTime => true;

        private IObservable<T> Follow<T>(Func<Member, T> select)
        {
            return _member.Select(select).DistinctUntilChanged();
        }

        private static string Field(Member member, string name)
        {
            return member.Profile.TryGetValue(name, out var value) && !string.IsNullOrEmpty(value) ? value : null;
        }
    }
}
