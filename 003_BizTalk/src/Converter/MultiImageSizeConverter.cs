using System;
using System.Windows.Data;
using BizTalk.Main.Message;

namespace BizTalk.Converter
{
  public partial class MultiImageSizeConverter : IValueConverter
  {
    /// <summary>
    /// Three readonly sizes for the default, two and three cases; fixed after construction.
    /// </summary>
    private readonly int _defaultSize;
    private readonly int _defaultTwoSize;
    private readonly int _defaultThreeSize;
  }
}
