/*
 * Department row for list-based collections, adding a member collection field to DeptVM.
 */
using BizTalk.Main.Member.Collection.CollectionItem.Department;
using BizTalk.Main.Member.Collection.CollectionItem.Interface;
using System.Collections.ObjectModel;

namespace BizTalk.Main.Member.Collection.CollectionItem
{
    public class DeptItemVM : DeptVM, IListBasedVM
    {         
        #region Fields      

        private ObservableCollection<object> _memberListCollection;

        #endregion
    }
}
