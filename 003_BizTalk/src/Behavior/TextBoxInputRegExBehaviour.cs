/*
 * A TextBox behavior that declares bindable settings for checking input: a regular expression, a
 * maximum length, an empty value, a validity flag and a current-length text.
 */
using System.Windows;
using System.Windows.Controls;
using Microsoft.Xaml.Behaviors;

namespace BizTalk.Behavior
{
  public class TextBoxInputRegExBehaviour : Microsoft.Xaml.Behaviors.Behavior<TextBox>
  {
    /// <summary>
    /// Defaults to GeneralPatternStr.BanEmojiAndSpace when XAML does not set it.
    /// </summary>
    public static readonly DependencyProperty RegularExpressionProperty =
      DependencyProperty.Register(
          "RegularExpression",
          typeof(string),
          typeof(TextBoxInputRegExBehaviour),
          new PropertyMetadata(GeneralPatternStr.BanEmojiAndSpace));

    /// <summary>
    /// Defaults to 16. It is a property of this behavior, separate from the TextBox's own
    /// MaxLength.
    /// </summary>
    public static readonly DependencyProperty MaxLengthProperty =
      DependencyProperty.Register(
          "MaxLength",
          typeof(int), typeof(TextBoxInputRegExBehaviour),
          new PropertyMetadata(16));

    public static readonly DependencyProperty EmptyValueProperty =
      DependencyProperty.Register(
          "EmptyValue",
          typeof(string),
          typeof(TextBoxInputRegExBehaviour),
          new PropertyMetadata(string.Empty));

    /// <summary>
    /// False until something sets it.
    /// </summary>
    public static readonly DependencyProperty IsValidateProperty =
      DependencyProperty.Register(
          "IsValidate",
          typeof(bool),
          typeof(TextBoxInputRegExBehaviour),
          new PropertyMetadata(false));

    public static readonly DependencyProperty CurrentLengthInfoProperty =
      DependencyProperty.Register(
          "CurrentLengthInfo",
          typeof(string),
          typeof(TextBoxInputRegExBehaviour),
          new PropertyMetadata(string.Empty));
  }
}
