/*
 * Header entry of list-based collections, holding a name.
 */
using BizTalk.Main.Member.Collection.CollectionItem.Interface;
using EpBase.Util;
using GalaSoft.MvvmLight;

namespace BizTalk.Main.Member.Collection.CollectionItem
{
    public class HeaderItemVM : ViewModelBase, IListBasedVM
    {
        #region Field

        private string _name;

        #endregion
    }
}
