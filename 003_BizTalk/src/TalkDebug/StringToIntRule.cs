/*
 * A WPF ValidationRule that accepts text parsing as an integer between _min and _max.
 */
using System.Globalization;
using System.Windows.Controls;

namespace BizTalk.TalkDebug
{
    public class StringToIntRule : ValidationRule
    {
        private readonly int _min;
        private readonly int _max;

        public override ValidationResult Validate(object value, CultureInfo cultureInfo)
        {
            // Non-string values fail here as null; parsing follows the culture passed in.
            if (!int.TryParse(value as string, NumberStyles.Integer, cultureInfo, out var number))
                return new ValidationResult(false, "정수를 입력해 주세요.");

            // Bounds are inclusive: with 1 to 10, 0 and 11 fail while 1 and 10 pass.
            if (number < _min || number > _max)
                return new ValidationResult(false, $"Enter a number from {_min} to {_max}.");

            return ValidationResult.ValidResult;
        }
    }
}
