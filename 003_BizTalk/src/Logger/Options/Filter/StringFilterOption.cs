/*
 * Tests whether a string contains a word, using an ordinal comparison that is either
 * case-sensitive or case-insensitive. IgnoreCase swaps which comparer runs, and a null or empty
 * word lets every value pass.
 */
using System;

namespace BizTalk.Logger.Options.Filter
{
    public class StringFilterOption : AbstractFilterOption<string>
    {
        private Func<string, string, bool> _defaultFilter;

        private Func<string, string, bool> _filter;

        private Func<string, string, bool> _ignoreCaseFilter;
        
        private string _word;
        private bool _ignoreCase;

        public StringFilterOption(string propertyName) : base(propertyName)
        {
            _defaultFilter = (value, word) => value.IndexOf(word, StringComparison.Ordinal) >= 0;
            _ignoreCaseFilter = (value, word) => value.IndexOf(word, StringComparison.OrdinalIgnoreCase) >= 0;
            // The case-sensitive comparer is the starting one, which matches _ignoreCase starting
            // as false.
            _filter = _defaultFilter;
        }

        public string Word
        {
            get => _word;
            set => SetProperty(ref _word, value);
        }

        public bool IgnoreCase
        {
            get => _ignoreCase;
            set
            {
                // Swapping on change keeps _filter in step with the flag; for example, with
                // IgnoreCase true, "error" matches "ERROR: disk full".
                if (SetProperty(ref _ignoreCase, value))
                    _filter = value ? _ignoreCaseFilter : _defaultFilter;
            }
        }

        /// <summary>
        /// True when the value holds the word; an empty word lets every value through.
        /// </summary>
        public override bool ApplyFilter(string value)
        {
            if (IsEmptyFilter())
                return true;

            // A null value fails a non-empty word, since IndexOf cannot be called on null.
            return value != null && _filter(value, _word);
        }

        public override bool IsEmptyFilter()
        {
            return string.IsNullOrEmpty(_word);
        }
    }
}
