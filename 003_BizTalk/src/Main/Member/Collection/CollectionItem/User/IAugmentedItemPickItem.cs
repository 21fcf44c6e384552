namespace BizTalk.Main.Member.Collection.CollectionItem.User
{
    /// <summary>
    /// A user picked in the member picker, before a factory makes the row of it.
    /// </summary>
    public interface IAugmentedItemPickItem
    {
        long getID { get; }
    }
}
