/*
 * A row that knows the decorator wrapping it, if any.
 */
namespace BizTalk.Main.Member.Collection.CollectionItem
{
    public interface IDecoratable
    {
        #region Properties

        IDecoratable Decorator { set; get; }

        #endregion
    }
}
