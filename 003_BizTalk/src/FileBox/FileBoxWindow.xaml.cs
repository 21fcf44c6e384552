/*
 * The file box's top-level window; as an IWindow, it returns its stored window parameters through
 * Param.
 */
using System.Windows;

using BizTalk.Main;
using BizTalk.MVVM;
using BizTalk.Resources;
using BizTalk.Windows.Template;
using EpBase.Dependencies;
using EpCoreWpf.Dependencies;

namespace BizTalk.FileBox
{
  public partial class FileBoxWindow : TopWindow, IWindow
  {
    private IWindowParam _param;

    public IWindowParam Param => _param;
  }
}
