using System;
using System.Windows;
using System.Windows.Markup;

namespace BizTalk.Converter
{
  /// <summary>
  /// Xaml 상에서 Double값을 표현할 수 없어서 예외가 발생한다면.. 무조건 이걸 써야 합니다.
  /// </summary>
  public sealed partial class DoubleExtension:MarkupExtension
  {
    /// <summary>
    /// Single stored double for this markup extension instance.
    /// </summary>
    private double Obj;

    public override object ProvideValue( IServiceProvider serviceProvider )
    {
      return Obj;
    }
  }
}
