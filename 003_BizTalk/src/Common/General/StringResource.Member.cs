/*
 * Supplies the work-status labels shown to users as fixed Korean strings, plus a formatter for a
 * range of working hours.
 */
namespace BizTalk.Common.General
{
    /// <summary>
    /// Texts shown to the user.
    /// </summary>
    public static partial class StringResource
    {
        public static string UserWorkTimeStatusUnknown => "근무 정보 없음";
        public static string UserWorkTimeStatusOFF => "근무 종료";
        public static string UserWorkTimeStatusVocation => "휴가중";

        public static string FormatWorkTimeIn(int fromHour, int fromMin, int toHour, int toMin)
        {
            // Each number prints as at least two digits, so 9, 5, 18, 0 gives 09:05 ~ 18:00 after
            // the label.
            return $"근무중 {fromHour:00}:{fromMin:00} ~ {toHour:00}:{toMin:00}";
        }
    }
}
