using System;
using System.Windows.Data;

namespace BizTalk.Converter
{
  public abstract partial class BooleanConverter<T> : IValueConverter
  {
    /// <summary>
    /// Values returned for true and false; T fixes their type per subclass.
    /// </summary>
    private T _trueValue;
    private T _falseValue;
  }
}
