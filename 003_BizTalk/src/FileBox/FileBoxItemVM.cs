/*
 * A view model for one downloaded file in the file box. It holds the download model, a room id,
 * sizes, the save name and full path, and the download state and time, with progress kept as a
 * max, a step and a value. Its commands cover pausing, resuming, removing and cancelling the
 * download, opening the file or its folder, and saving it, including under another name.
 */
using System.Diagnostics.Contracts;
using BizTalk.Helper;
using BizTalk.Main.Util;
using EpApp.Windows.LogService;
using EpBase.Dependencies;
using EpCoreWpf.Dependencies;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Threading;
using System.Windows;
using System.Windows.Input;
using BizTalk.Core.Profile.Context.User;
using BizTalk.Core.UseCase.FileBox;
using BizTalk.Core.Model.Interface;
using BizTalk.Core.Model.Entity.Interface;

namespace BizTalk.FileBox
{
  public class FileBoxItemVM : ViewModelBase
  {
    private IUserContext _userContext;
    private IDownloadFileModel _item;
    private int _roomId;
    private long _downloadProgressMax;
    private long _downloadProgressStep;
    private string _fullPath;
    private long _totalSize;
    private string _saveFileName;
    private long _downloadProgressValue;
    private long _downloadedSize;
    private DownloadStateEnum _downloadState;
    private long _downloadTime;
    private ICommand _pauseFileDownloadCommand;
    private ICommand _resumeFileDownloadCommand;
    private ICommand _removeFileDownloadCommand;
    private ICommand _cancelFileDownloadCommand;
    private ICommand _openFileCommand;
    private ICommand _openFolderCommand;
    private ICommand _saveFileCommand;
    private ICommand _saveAnotherNameFileCommand;
  }
}
