/*
 * Builds a profile's time-zone and working-time text from four user streams. The work hour and
 * vacation streams give a state, the start and end times give an optional range, and the user
 * setting then decides what is shown. The text is rebuilt whenever any of these streams changes.
 * As with every CombineLatest, nothing is emitted until each stream has given at least one value.
 */
using System;
using System.Reactive.Linq;
using System.Text;
using BizTalk.Core.Model.Entity.Interface;
using BizTalk.Core.Model.EnumType;
using BizTalk.Core.Model.Interface;
using BizTalk.Core.Model;
using EpBase.Util;

namespace BizTalk.Main.Member.Collection.CollectionItem.User.RxRule
{
    public class WorkTimeTextForUserProfileRule : IUserRxRule<string>
    {
        public IObservable<string> GetValueAsObservable(IRxUserModel user)
        {
            var observableWorkTimeState = Observable.CombineLatest(user.RxWorkHour,
                user.RxOnVacation,
                (workHour, onVacation) => 
                {
                    WorkTimeState workTimeState = WorkTimeState.Unknown;

                    // Vacation takes priority over the work hour: a user on vacation is OnVacation
                    // whatever the work hour says.
                    if (onVacation)
                    {
                        workTimeState = WorkTimeState.OnVacation;
                    }
                    else if (workHour != WorkTimeDefaultData.workTimeNull)
                    {
                        // Reached only when the user is not on vacation and the work hour is not
                        // the null marker; with the marker the state stays Unknown.
                        workTimeState = workHour.Value ? WorkTimeState.InWorkingHour : WorkTimeState.OFF;
                    }

                    return workTimeState;
                });

            var observableWorkTimeRange = Observable.CombineLatest(user.RxWorkTimeFrom,
                user.RxWorkTimeTo,
                (workTimeFrom, workTimeTo) =>
                {
                    TimeRange? workTimeRange = null;

                    // Zero in either time counts as unset, so a range needs both; a start of 0
                    // gives no range whatever the end is.
                    if (workTimeFrom != 0 && workTimeTo != 0)
                    {
                        workTimeRange = WorkTimeState.InWorkingHour.CreateUtcTimeRange(workTimeFrom, workTimeTo);
                    }

                    return workTimeRange;
                });

            return Observable.CombineLatest(user.RxUserSetting.Value,
                observableWorkTimeState,
                observableWorkTimeRange,
                (userSetting, workTimeState, workTimeRange) =>
                {
                    var sb = new StringBuilder();
                    // Without a time zone id, the text holds only the work-time part.
                    if (userSetting.TimezoneId != null)
                    {
                        var tz = TimeZoneEx.FindSystemTimeZoneByIdEx(userSetting.TimezoneId);
                        string timeZoneOffsetText = "";
                        // The cast drops any fraction of the hours. Then +9 gives "+9", 0 gives no
                        // sign or number, and -5 gets its minus sign from ToString as "-5".
                        var utcOffset = (int)tz.BaseUtcOffset.TotalHours;
                        timeZoneOffsetText = utcOffset > 0 ? "+" + utcOffset : utcOffset == 0 ? "" : utcOffset.ToString();
                        sb.AppendLineIfNotEmpty($"GMT{timeZoneOffsetText} ({tz.DisplayName})");
                    }
                    // Unknown, and every case below whose conditions fail, keeps this text.
                    string workTimeText = BizTalk.Common.General.StringResource.UserWorkTimeStatusUnknown;
                    switch (workTimeState)
                    {
                        case WorkTimeState.InWorkingHour:
                            // A VisibleState of MySelf always shows the hours. A state ordered
                            // above MySelf shows them only when IsShowWorkTime is set, and a state
                            // below MySelf never shows them.
                            if (userSetting.VisibleState == UserInfoVisibleState.MySelf ||
                                (UserInfoVisibleState.MySelf < userSetting.VisibleState &&
                                userSetting.IsShowWorkTime))
                            { 
                                // In working hours with no range, the text stays at Unknown.
                                if (workTimeRange != null)
                                {
                                    // Only the hours and minutes of the range's two ends go into
                                    // the text.
                                    int fromHour = workTimeRange.Value.From.Hour;
                                    int fromMin = workTimeRange.Value.From.Minute;
                                    int toHour = workTimeRange.Value.To.Hour;
                                    int toMin = workTimeRange.Value.To.Minute;
                                    workTimeText = BizTalk.Common.General.StringResource.FormatWorkTimeIn(fromHour, fromMin, toHour, toMin);
                                }
                            }
                            break;
                        case WorkTimeState.OFF:
                            if (userSetting.VisibleState == UserInfoVisibleState.MySelf ||
                                (UserInfoVisibleState.MySelf < userSetting.VisibleState &&
                                userSetting.IsShowWorkTime))
                            {
                                workTimeText = BizTalk.Common.General.StringResource.UserWorkTimeStatusOFF;
                            }
                            break;
                        case WorkTimeState.OnVacation:
                            // Vacation text is shown whatever the visible state is.
                            workTimeText = BizTalk.Common.General.StringResource.UserWorkTimeStatusVocation;
                            break;
                    }

                    sb.AppendIfNotEmpty(workTimeText);
                    return sb.ToString();
                });
        }
    }
}
