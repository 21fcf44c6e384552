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

        public UsagePercentage(long max, long current, IInvalidPercentageStringProvider invalidPerctageStringProvider)
        {
            _max = max;
            _current = current;
            _invalidPerctageStringProvider = invalidPerctageStringProvider;
        }

        /// <summary>
        /// False when the quota and use give no ratio.
        /// </summary>
        public bool IsValid => _max > 0 && _current >= 0;

        /// <summary>
        /// Used share of the quota, in percent.
        /// </summary>
        public float Percent => IsValid ? _current * 100f / _max : 0f;

        /// <summary>
        /// True when less than the given percent of the quota is left.
        /// </summary>
        public bool IsRemainLessThan(float percent)
        {
            return IsValid && 100f - Percent < percent;
        }

        public override string ToString()
        {
            return IsValid ? Percent.ToString("0.#") + "%" : _invalidPerctageStringProvider.GetString();
        }
    }
}
