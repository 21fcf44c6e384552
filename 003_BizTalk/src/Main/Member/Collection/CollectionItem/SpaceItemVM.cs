/*
 * A workspace entry: its name and id.
 */
using BizTalk.Core.Profile.Context.Space;

namespace BizTalk.Main.Member.Collection.CollectionItem
{
    public class SpaceItemVM
    {
        #region Fields

        private string _name;
        private long _spaceId;

        #endregion
    }
}
