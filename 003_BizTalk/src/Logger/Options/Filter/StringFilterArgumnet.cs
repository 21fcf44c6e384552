/*
 * Holds a string filter together with its previous and current words.
 */
namespace BizTalk.Logger.Options.Filter
{
    public class StringFilterArgumnet
    {
        private StringFilterOption _filter;
        private string _oldWord;
        private string _word;
    }
}
