namespace BizTalk.Core.Model.Entity.Interface
{
    /// <summary>
    /// An entity that lists tell apart by its id.
    /// </summary>
    public interface IIdentifiable
    {
    }
}
