namespace BizTalk.Behavior
{
    /// <summary>
    /// Gives the users a mention being typed in a conversation input box may name.
    /// </summary>
    public interface ISuggestProvider
    {
    }

    /// <summary>
    /// Finds the users a mention being typed names and shows them in the mention popup.
    /// </summary>
    public class SuggestHelper
    {
    }
}
