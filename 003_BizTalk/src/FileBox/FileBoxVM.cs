/*
 * The file box window's view model. It owns the collection of download items and keeps the ListBox
 * that shows them, with commands for loading, unloading, clearing the list and removing every
 * download.
 */
using BizTalk.Core.Profile.Context.User;
using BizTalk.Helper;
using EpApp.Windows.LogService;
using EpBase.Dependencies;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using System.Windows.Controls;
using System.Windows.Input;
using BizTalk.Core.Model.Entity.Interface;
using BizTalk.MVVM;

namespace BizTalk.FileBox
{
  public partial class FileBoxVM : BaseWindowViewModel
  {
    private ListBox _listbox;
    private readonly FileBoxItemCollectionVM _fileDownloadItems;
    private ICommand _onLoadedCommand;
    private ICommand _onUnloadedCommand;
    private ICommand _clearFileCollectionCommand;
    private ICommand _removeAllFileDownloadCommand;
  }
}
