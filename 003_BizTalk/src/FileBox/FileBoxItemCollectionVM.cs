/*
 * An observable collection of file box items that supports incremental loading. HasMoreItems
 * returns the stored flag, and one async operation is kept for loading forward.
 */
using BizTalk.Core.Profile.Context.User;
using BizTalk.Core.Services.Internal;
using EpBase;
using log4net;
using System.Collections.ObjectModel;
using BizTalk.Core.Model.Entity.Interface;

namespace BizTalk.FileBox
{
  public partial class FileBoxItemCollectionVM : ObservableCollection<FileBoxItemVM>, ISupportIncrementalLoading
  {
    private IUserContext _userContext;
    private bool _hasMoreItems;
    private AsyncOperation<LoadMoreItemsResult> _asyncOperation_Forward_LoadMore;

    public bool HasMoreItems => _hasMoreItems;
  }
}
