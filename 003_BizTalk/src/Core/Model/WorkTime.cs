using System;
using BizTalk.Core.Model.EnumType;

namespace BizTalk.Core.Model.EnumType
{
    public enum WorkTimeState
    {
        Unknown,
        OnVacation,
        InWorkingHour,
        OFF,
    }
}

namespace BizTalk.Core.Model
{
    /// <summary>
    /// A span of time of one day, in local time.
    /// </summary>
    public struct TimeRange
    {
        public TimeRange(DateTime from, DateTime to)
        {
            From = from;
            To = to;
        }

        public DateTime From { get; }
        public DateTime To { get; }
    }

    public static class WorkTimeDefaultData
    {
        /// <summary>
        /// The work-hour value of a user whose working hours are not known.
        /// </summary>
        public static readonly bool? workTimeNull = null;
    }

    public static class WorkTimeStateExtensions
    {
        /// <summary>
        /// The range that the state covers, from UTC times in Unix milliseconds, in local time;
        /// only the working hours have one.
        /// </summary>
        public static TimeRange? CreateUtcTimeRange(this WorkTimeState state, long utcFrom, long utcTo)
        {
            if (state != WorkTimeState.InWorkingHour)
                return null;

            return new TimeRange(DateTimeOffset.FromUnixTimeMilliseconds(utcFrom).LocalDateTime,
                DateTimeOffset.FromUnixTimeMilliseconds(utcTo).LocalDateTime);
        }
    }
}
