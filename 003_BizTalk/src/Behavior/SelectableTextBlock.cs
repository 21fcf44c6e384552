using BizTalk.Main;
using EpWpfBase.Statics;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Messaging;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace BizTalk.Behavior
{
  /// <summary>
  /// TextBlock의 텍스트 일부를 선택할 수 있도록 만드는 기능 추가. <br/>
  /// </summary>
  public class SelectableTextBlock : TextBlock
  {
    /// <summary>
    /// Readonly, so one editor wrapper serves this TextBlock for its whole life.
    /// </summary>
    private readonly TextEditorWrapper _editor;
    private ContextMenu _selectionContextMenu;
    public static readonly DependencyProperty InlineListProperty;
    private ICommand _onTextCopyCommand;
    /// <summary>
    /// A RelayCommand rather than ICommand, so RaiseCanExecuteChanged can be called on it.
    /// </summary>
    private RelayCommand _onMakeTaskSelectedMessageCommand;
  }
}
