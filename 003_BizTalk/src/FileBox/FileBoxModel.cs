/*
 * A download state enum (Cancel, Stop, Progress, Done) and a view model for one file that holds
 * its full name, name, URL, size, date and state.
 */
using System;
using System.Diagnostics.Contracts;
using System.Runtime.CompilerServices;
using BizTalk.Main.Util;
using EpApp.Windows.LogService;
using EpBase.Dependencies;
using EpCoreWpf.Dependencies;
using GalaSoft.MvvmLight;

namespace BizTalk.FileBox
{
  public enum FileDownloadState
  {
    Cancel,
    Stop,
    Progress,
    Done
  }

  public class FileBoxModel : ViewModelBase
  {
    /// <summary>
    /// NotNull is a JetBrains annotation read by analysis tools; nothing checks it at run time.
    /// </summary>
    [JetBrains.Annotations.NotNull]
    private string _fullFileName;
    [JetBrains.Annotations.NotNull]
    private string _fileName;
    private DateTime _dateTime;
    [JetBrains.Annotations.NotNull]
    private  string _fileUrl;
    private  int  _fileSize;
    private FileDownloadState _downloadState;
  }
}
