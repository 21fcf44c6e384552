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
    }
}
