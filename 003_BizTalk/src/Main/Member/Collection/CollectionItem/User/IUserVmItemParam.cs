namespace BizTalk.Main.Member.Collection.CollectionItem.User
{
    /// <summary>
    /// What the list that shows a user row attaches to it.
    /// </summary>
    public interface IUserVmItemParam
    {
    }
}
