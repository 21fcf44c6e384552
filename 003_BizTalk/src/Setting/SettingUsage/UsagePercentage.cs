namespace BizTalk.Setting.SettingUsage
{
    public class UsagePercentage
    {
        /// <summary>
        /// Quota and current use; the provider text covers an invalid ratio, such as a zero max.
        /// </summary>
        private readonly long _max;
        private readonly long _current;
        private readonly IInvalidPercentageStringProvider _invalidPerctageStringProvider;
    }
}
