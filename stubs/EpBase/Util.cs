// Stand-in for EpBase.Util (an outside library that no registry serves): text building helpers,
// time-zone lookup that does not throw, and a size in bytes.
using System;
using System.Text;

namespace EpBase.Util
{
    public static class StringBuilderExtensions
    {
        /// <summary>
        /// Appends the text and a line break, unless the text is empty.
        /// </summary>
        public static StringBuilder AppendLineIfNotEmpty(this StringBuilder sb, string text)
        {
            return string.IsNullOrEmpty(text) ? sb : sb.AppendLine(text);
        }

        /// <summary>
        /// Appends the text, unless it is empty.
        /// </summary>
        public static StringBuilder AppendIfNotEmpty(this StringBuilder sb, string text)
        {
            return string.IsNullOrEmpty(text) ? sb : sb.Append(text);
        }
    }

    public static class TimeZoneEx
    {
        /// <summary>
        /// The system's time zone with this id, or with this standard or display name when the id
        /// is of another system's naming; UTC when none matches.
        /// </summary>
        public static TimeZoneInfo FindSystemTimeZoneByIdEx(string id)
        {
            try
            {
                return TimeZoneInfo.FindSystemTimeZoneById(id);
            }
            catch (TimeZoneNotFoundException)
            {
            }
            catch (InvalidTimeZoneException)
            {
            }

            foreach (var timeZone in TimeZoneInfo.GetSystemTimeZones())
            {
                if (timeZone.StandardName == id || timeZone.DisplayName == id)
                    return timeZone;
            }

            return TimeZoneInfo.Utc;
        }
    }

    /// <summary>
    /// A size in bytes, as limits on files are given.
    /// </summary>
    public struct ByteSize
    {
    }
}
