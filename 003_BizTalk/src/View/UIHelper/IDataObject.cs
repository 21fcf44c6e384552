namespace BizTalk.View.UIHelper
{
    /// <summary>
    /// Data a bubble hands to the clipboard or to a drag.
    /// </summary>
    public interface IDataObject
    {
    }
}
