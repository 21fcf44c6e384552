using System.Windows.Controls;
using EpWpfBase.Mvvm.Behavior;

namespace BizTalk.Behavior
{
  /// <summary>
  /// 텍스트박스 전용
  /// Copy 시 Success "text" copyed 로 출력
  /// </summary>
  public class TextBoxCopyToastBehavior : BehaviorBase<TextBox>
  {
    /// <summary>
    /// Toast text kept per behavior instance, so each TextBox can use its own.
    /// </summary>
    private string _copyToastMessage;
  }
}
