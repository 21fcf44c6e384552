namespace BizTalk.Core.Model.Realm
{
    /// <summary>
    /// Opens the local database of the signed-in user.
    /// </summary>
    public class RealmFactory
    {
    }
}
