/*
 * Something that says whether it is enabled.
 */
namespace BizTalk.Main.Member.Collection.CollectionItem.Interface
{
    public interface IEnabler
    {
        #region Properties

        bool IsEnabled { get; }

        #endregion
    }
}
