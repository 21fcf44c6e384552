using System.Windows.Controls;

namespace BizTalk.TalkDebug
{
    public class StringToIntRule : ValidationRule
    {
        /// <summary>
        /// Inclusive bounds checked after parsing.
        /// </summary>
        private readonly int _min;
        private readonly int _max;
    }
}
