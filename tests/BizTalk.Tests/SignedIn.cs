using System;
using System.Collections.Generic;
using System.Reactive.Linq;
using BizTalk.Core.Model.Entity.Interface;
using BizTalk.Core.Model.EnumType;
using BizTalk.Core.Model.Interface;
using BizTalk.Core.Profile.Context.User;
using BizTalk.Core.Profile.User;
using BizTalk.Core.Service.Interface;
using BizTalk.Main;
using BizTalk.Model;

namespace BizTalk.Tests
{
    /// <summary>
    /// Stands for signing in until the sign-in helper comes: a fresh user of workspace 1 per
    /// email, set as the program's signed-in context, and the main window's view model made for it.
    /// </summary>
    internal static class SignedIn
    {
        private static long _lastUserId = 5000;

        private class Profile : IUserProfile, IUserModelProvider
        {
            public long UserId { get; } = ++_lastUserId;
            public long SpaceId => 1;
            public IUserModelProvider UserModelProvider => this;
            public IRxUserModel GetUserModel(long userId) => new User(userId);
            public string BusinessCardURL => null;
        }

        private class User : IRxUserModel, IUserEntity
        {
            public User(long id) { Id = id; }
            public long Id { get; }
            public IUserEntity BaseUser => this;
            public bool IsBot => false;
            public bool? IsMyActionBot => false;
            public bool IsChatable => true;
            public IObservable<string> RxDisplayName => Observable.Return("user " + Id);
            public IObservable<IReadOnlyList<string>> RxDepartmentNames => Observable.Never<IReadOnlyList<string>>();
            public IObservable<string> RxStatusMessage => Observable.Never<string>();
            public IObservable<string> RxProfileImageUrl => Observable.Never<string>();
            public IObservable<System.Windows.Media.ImageSource> RxProfileImageWpfSource => Observable.Never<System.Windows.Media.ImageSource>();
            public IObservable<UserStatus> RxStatus => Observable.Return(UserStatus.Active);
            public IObservable<SpaceType> RxSpaceType => Observable.Never<SpaceType>();
            public IObservable<long> RxSpaceId => Observable.Return(1L);
            public IObservable<bool> RxIsFavorite => Observable.Return(false);
            public IObservable<bool> RxWorkHour => Observable.Return(false);
            public IObservable<bool> RxOnVacation => Observable.Return(false);
            public IObservable<long> RxWorkTimeFrom => Observable.Return(0L);
            public IObservable<long> RxWorkTimeTo => Observable.Return(0L);
            public Lazy<IObservable<IUserSettingEntity>> RxUserSetting => new Lazy<IObservable<IUserSettingEntity>>(Observable.Never<IUserSettingEntity>);
            public Lazy<IObservable<bool>> RxVisibility => new Lazy<IObservable<bool>>(() => Observable.Return(true));
        }

        public static MainWindowVM As(string email)
        {
            var profile = new Profile();
            UserContext.CurrentContext = profile;
            return new MainWindowVM(profile, new UserSettings());
        }
    }
}
