/*
 * A user control whose Usage, Max and WarningPercent properties keep their values in the control's
 * dependency property store through GetValue and SetValue. MakeInlines turns a usage into the text
 * to show, coloured red when IsRemainLessThan reports less than WarningPercent left.
 */
using System.Collections.Generic;
using System.Windows.Documents;
using System.Windows.Media;
using BizTalk.MVVM;

namespace BizTalk.Setting.SettingUsage
{
    public partial class UsageStatusTextBlock : BaseUserControl
    {
        public UsageStatusTextBlock()
        {
            InitializeComponent();
        }

        public UsagePercentage Usage
        {
            get => (UsagePercentage)GetValue(UsageProperty);
            set => SetValue(UsageProperty, value);
        }

        public long Max
        {
            get => (long)GetValue(MaxProperty);
            set => SetValue(MaxProperty, value);
        }

        public float WarningPercent
        {
            get => (float)GetValue(WarningPercentProperty);
            set => SetValue(WarningPercentProperty, value);
        }

        /// <summary>
        /// The usage text, red when less than WarningPercent of the quota is left; none without a usage.
        /// </summary>
        private IEnumerable<Inline> MakeInlines(UsagePercentage usage)
        {
            // As an iterator, this check and the WarningPercent read below run only when the
            // result is enumerated, not when MakeInlines is called.
            if (usage == null)
                yield break;

            var run = new Run(usage.ToString());
            if (usage.IsRemainLessThan(WarningPercent))
                run.Foreground = Brushes.Red;
            yield return run;
        }
    }
}
