/*
 * Derives from TextBlock and declares one static dependency-property field, InlineListProperty.
 */
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using EpWpfBase.LabServices;
using BizTalk.Main;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Messaging;

namespace BizTalk.Behavior
{
  /// <summary>
  /// Not In Used
  /// </summary>
  public class TextblockBehavior : TextBlock
  {
    public static readonly DependencyProperty InlineListProperty;
  }
}
