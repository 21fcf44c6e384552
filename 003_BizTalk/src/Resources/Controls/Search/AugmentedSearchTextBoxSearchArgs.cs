namespace BizTalk.Resources.Controls.Search
{
    /// <summary>
    /// What a search box tells its list: the text, and whether it was typed or searched for.
    /// </summary>
    public class AugmentedSearchTextBoxSearchArgs
    {
        public AugmentedSearchTextBoxSearchArgs(SearchEventType argsEventType, string searchText)
        {
            ArgsEventType = argsEventType;
            SearchText = searchText;
        }

        public SearchEventType ArgsEventType { get; }
        public string SearchText { get; }
    }

    public enum SearchEventType
    {
        /// <summary>
        /// The text was changed by typing.
        /// </summary>
        TextChanged,

        /// <summary>
        /// A search was asked for, as with the Enter key.
        /// </summary>
        Search,
    }
}
