/*
 * Checks the reactive rules that turn a user model's streams into member-list text and icon
 * visibility, and checks paging of the all-members list. The local UserModel backs each stream the
 * rules read with a BehaviorSubject; the other streams are Observable.Never. A subscriber
 * therefore gets the latest value first, and each OnNext after that yields another output. Tests
 * either push values while subscribed and compare the whole output sequence, or take just the
 * first value with Text. Expected strings come from StringResource, so the tests follow the
 * resource text rather than fixed literals.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using BizTalk.Common.General;
using BizTalk.Core.Model.Entity.Interface;
using BizTalk.Core.Model.EnumType;
using BizTalk.Core.Model.Interface;
using BizTalk.Main.Member.AllList;
using BizTalk.Main.Member.Collection.CollectionItem.User;
using BizTalk.Main.Member.Collection.CollectionItem.User.RxRule;
using Xunit;

namespace BizTalk.Tests
{
    public class MemberCollectionTests
    {
        /// <summary>
        /// A plain property bag for the time zone, visibility and show-work-time settings the rules
        /// read.
        /// </summary>
        private class UserSetting : IUserSettingEntity
        {
            public string TimezoneId { get; set; }
            public UserInfoVisibleState VisibleState { get; set; }
            public bool IsShowWorkTime { get; set; }
        }

        private class UserModel : IRxUserModel
        {
            /// <summary>
            /// The subjects are public so tests can push values. Their defaults describe an active,
            /// visible user who is neither in work hours nor on vacation, with no range set.
            /// </summary>
            public readonly BehaviorSubject<bool?> WorkHour = new BehaviorSubject<bool?>(false);
            public readonly BehaviorSubject<bool> OnVacation = new BehaviorSubject<bool>(false);
            public readonly BehaviorSubject<long> WorkTimeFrom = new BehaviorSubject<long>(0);
            public readonly BehaviorSubject<long> WorkTimeTo = new BehaviorSubject<long>(0);
            /// <summary>
            /// The default settings use the user's own view (MySelf).
            /// </summary>
            public readonly BehaviorSubject<IUserSettingEntity> Setting = new BehaviorSubject<IUserSettingEntity>(new UserSetting { VisibleState = UserInfoVisibleState.MySelf });
            public readonly BehaviorSubject<UserStatus> Status = new BehaviorSubject<UserStatus>(UserStatus.Active);
            public readonly BehaviorSubject<bool> Visible = new BehaviorSubject<bool>(true);

            public long Id => 1;
            public IUserEntity BaseUser => null;
            public IObservable<string> RxDisplayName => Observable.Never<string>();
            public IObservable<IReadOnlyList<string>> RxDepartmentNames => Observable.Never<IReadOnlyList<string>>();
            public IObservable<string> RxStatusMessage => Observable.Never<string>();
            public IObservable<string> RxProfileImageUrl => Observable.Never<string>();
            public IObservable<System.Windows.Media.ImageSource> RxProfileImageWpfSource => Observable.Never<System.Windows.Media.ImageSource>();
            public IObservable<UserStatus> RxStatus => Status;
            public IObservable<SpaceType> RxSpaceType => Observable.Never<SpaceType>();
            public IObservable<long> RxSpaceId => Observable.Never<long>();
            public IObservable<bool> RxIsFavorite => Observable.Never<bool>();
            public IObservable<bool?> RxWorkHour => WorkHour;
            public IObservable<bool> RxOnVacation => OnVacation;
            public IObservable<long> RxWorkTimeFrom => WorkTimeFrom;
            public IObservable<long> RxWorkTimeTo => WorkTimeTo;
            /// <summary>
            /// Each access builds a new Lazy, but every one returns the same subject, so all
            /// subscribers see the settings pushed later.
            /// </summary>
            public Lazy<IObservable<IUserSettingEntity>> RxUserSetting => new Lazy<IObservable<IUserSettingEntity>>(() => Setting);
            public Lazy<IObservable<bool>> RxVisibility => new Lazy<IObservable<bool>>(() => Visible);
        }

        // 00:30 to 09:15 UTC on 2024-01-01, in Unix milliseconds.
        private const long From = 1704069000000;
        private const long To = 1704100500000;

        /// <summary>
        /// Builds the expected in-hours text by converting the same two UTC instants as From and To
        /// into the machine's local zone. The expected text therefore changes with the zone of the
        /// machine running the test.
        /// </summary>
        private static string InHoursText()
        {
            var from = TimeZoneInfo.ConvertTimeFromUtc(new DateTime(2024, 1, 1, 0, 30, 0, DateTimeKind.Utc), TimeZoneInfo.Local);
            var to = TimeZoneInfo.ConvertTimeFromUtc(new DateTime(2024, 1, 1, 9, 15, 0, DateTimeKind.Utc), TimeZoneInfo.Local);
            return StringResource.FormatWorkTimeIn(from.Hour, from.Minute, to.Hour, to.Minute);
        }

        /// <summary>
        /// Values are pushed before anyone subscribes, so a subscriber's first value already
        /// reflects them rather than the defaults.
        /// </summary>
        private static UserModel User(bool? workHour, bool onVacation, UserSetting setting, long from = From, long to = To)
        {
            var user = new UserModel();
            user.WorkHour.OnNext(workHour);
            user.OnVacation.OnNext(onVacation);
            user.WorkTimeFrom.OnNext(from);
            user.WorkTimeTo.OnNext(to);
            user.Setting.OnNext(setting);
            return user;
        }

        private static string Text(IRxUserModel user)
        {
            // FirstAsync().Wait() blocks until the rule's first value and ignores any later ones.
            return WorkTimeTextRuleFactory.Create().GetValueAsObservable(user).FirstAsync().Wait();
        }

        [Fact]
        public void WorkTimeText_FollowsTheUser_InHoursOffAndOnVacation()
        {
            var user = User(true, false, new UserSetting { VisibleState = UserInfoVisibleState.MySelf });
            var texts = new List<string>();
            // Collects the text for the initial state and then one text per push. Disposing the
            // subscription before the assert stops any further additions.
            using (WorkTimeTextRuleFactory.Create().GetValueAsObservable(user).Subscribe(texts.Add))
            {
                user.WorkHour.OnNext(false);
                user.OnVacation.OnNext(true);
            }

            Assert.Equal(new[] { InHoursText(), StringResource.UserWorkTimeStatusOFF, StringResource.UserWorkTimeStatusVocation }, texts);
        }

        [Theory]
        [InlineData(true, false, false, "unknown")]
        [InlineData(true, false, true, "in")]
        [InlineData(false, false, false, "unknown")]
        [InlineData(false, false, true, "off")]
        public void WorkTimeText_OfAnotherUser_ShowsTheHoursOnlyWhenTheyShowThem(bool workHour, bool onVacation, bool isShowWorkTime, string expected)
        {
            // In another user's view, in-hours shows the hours text and off shows the off text
            // only when IsShowWorkTime is on. With it off, both cases show as unknown.
            var user = User(workHour, onVacation, new UserSetting { VisibleState = UserInfoVisibleState.Visible, IsShowWorkTime = isShowWorkTime });

            var texts = new Dictionary<string, string>
            {
                ["unknown"] = StringResource.UserWorkTimeStatusUnknown,
                ["in"] = InHoursText(),
                ["off"] = StringResource.UserWorkTimeStatusOFF,
            };
            Assert.Equal(texts[expected], Text(user));
        }

        [Fact]
        public void WorkTimeText_HidesEverythingButTheVacationFromHiddenUsers_AndNeedsKnownHoursWithBothEnds()
        {
            // A disabled profile reports unknown whether the user is in hours or off, but still
            // reports vacation.
            var hidden = new UserSetting { VisibleState = UserInfoVisibleState.Disable, IsShowWorkTime = true };
            Assert.Equal(StringResource.UserWorkTimeStatusUnknown, Text(User(true, false, hidden)));
            Assert.Equal(StringResource.UserWorkTimeStatusUnknown, Text(User(false, false, hidden)));
            Assert.Equal(StringResource.UserWorkTimeStatusVocation, Text(User(false, true, hidden)));

            var mySelf = new UserSetting { VisibleState = UserInfoVisibleState.MySelf };
            // Even in the user's own view, a null work-hour value or a zero at either end of the
            // range gives unknown.
            Assert.Equal(StringResource.UserWorkTimeStatusUnknown, Text(User(null, false, mySelf)));
            Assert.Equal(StringResource.UserWorkTimeStatusUnknown, Text(User(true, false, mySelf, from: 0)));
            Assert.Equal(StringResource.UserWorkTimeStatusUnknown, Text(User(true, false, mySelf, to: 0)));
        }

        [Theory]
        [InlineData("Asia/Seoul", "GMT+9")]
        [InlineData("Asia/Kolkata", "GMT+5")]
        [InlineData("Pacific/Honolulu", "GMT-10")]
        [InlineData("UTC", "GMT")]
        public void WorkTimeText_StartsWithTheTimeZoneLine_WhenTheUserSetOne(string timezoneId, string offsetText)
        {
            // Vacation fixes the second line, so only the time-zone line varies. The expected
            // offset keeps whole hours only: Kolkata's +5:30 appears as GMT+5, and a zero offset
            // appears as plain GMT.
            var user = User(false, true, new UserSetting { TimezoneId = timezoneId, VisibleState = UserInfoVisibleState.MySelf });

            // The display name comes from the system's zone lookup, which throws if the system
            // cannot resolve these ids.
            var displayName = TimeZoneInfo.FindSystemTimeZoneById(timezoneId).DisplayName;
            Assert.Equal($"{offsetText} ({displayName}){Environment.NewLine}{StringResource.UserWorkTimeStatusVocation}", Text(user));
        }

        [Fact]
        public void VacationIcon_ShowsOnlyWhileTheUserIsOnVacation()
        {
            var user = User(true, false, new UserSetting());
            var values = new List<System.Windows.Visibility>();
            // Expects Hidden for the starting state off vacation, then one value per push:
            // Visible, then Hidden.
            using (new VacationIconVisibilityRuleCommon().GetValueAsObservable(user).Subscribe(values.Add))
            {
                user.OnVacation.OnNext(true);
                user.OnVacation.OnNext(false);
            }
            Assert.Equal(new List<System.Windows.Visibility> { System.Windows.Visibility.Hidden, System.Windows.Visibility.Visible, System.Windows.Visibility.Hidden }, values);
        }

        [Fact]
        public void FavoriteButton_ShowsForVisibleUsersThatAreNeitherDeactivatedNorWithdrawn()
        {
            var user = new UserModel();
            var values = new List<System.Windows.Visibility>();
            // The default user is active and visible, so the first value is Visible. Deactivated
            // and withdrawn both hide the button, active shows it again, and turning invisible
            // hides it.
            using (new FavoriteButtonVisibilityRuleCommon().GetValueAsObservable(user).Subscribe(values.Add))
            {
                user.Status.OnNext(UserStatus.Deactivated);
                user.Status.OnNext(UserStatus.Withdrawal);
                user.Status.OnNext(UserStatus.Active);
                user.Visible.OnNext(false);
            }
            Assert.Equal(new List<System.Windows.Visibility> { System.Windows.Visibility.Visible, System.Windows.Visibility.Hidden,
                System.Windows.Visibility.Hidden, System.Windows.Visibility.Visible, System.Windows.Visibility.Hidden }, values);
        }

        [Fact]
        public void AllMembers_ScrolledToTheEnd_LoadsTheNextPage()
        {
            // Fifty-one sign-ins give the all-members list one member more than a first page of
            // 50.
            foreach (var i in Enumerable.Range(0, 51))
                SignedIn.As($"member{i}@paging.test");
            var members = new AllListVM(Core.Profile.Context.User.UserContext.CurrentContext).GridMemberListVM.MemberListCollection;
            // Loading finishes asynchronously, so the count is polled before it is asserted.
            SignedIn.WaitFor(() => members.Count == 50);
            Assert.True(members.HasMoreItems);

            // Loading the next page brings in the last member and clears HasMoreItems.
            members.LoadMoreCommand.Execute(null);
            SignedIn.WaitFor(() => members.Count == 51);
            Assert.False(members.HasMoreItems);
        }
    }
}
