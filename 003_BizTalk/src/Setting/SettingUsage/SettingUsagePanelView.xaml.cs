/*
 * Holds the usage page's code-behind, which only loads its XAML, and UsageStatusTextBlock, whose
 * Usage, WarningPercent and Max are dependency properties. Only Usage has a change callback, which
 * rebuilds the inner text block's inlines from MakeInlines. WarningPercent and Max default to 0,
 * and changing them alone does not redraw the text.
 */
using System.Windows;
using System.Windows.Controls;
using System.Collections.Generic;
using System.Runtime.InteropServices.WindowsRuntime;
using GalaSoft.MvvmLight;
using System.Windows.Media.Effects;
using BizTalk.Resources.Extensions;
using BizTalk.Core.Data.Member.User;
using BizTalk.Main;
using BizTalk.Setting.App;
using BizTalk.MVVM;

namespace BizTalk.Setting.SettingUsage
{
    /// <summary>
    /// SettingUsageView.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class SettingUsageView : BaseUserControl
    {
        public SettingUsageView()
        {
            InitializeComponent();
        }
    }

    #region UsageStatusTextBlock
    public partial class UsageStatusTextBlock : BaseUserControl
    {
        /// <summary>
        /// Defaults to null; the callback runs only when the value actually changes, including a
        /// change back to null, which then reaches MakeInlines.
        /// </summary>
        public static readonly DependencyProperty UsageProperty =
            DependencyProperty.Register(
            name: "Usage",
            propertyType: typeof(UsagePercentage),
            ownerType: typeof(UsageStatusTextBlock),
            typeMetadata: new PropertyMetadata(null, PropertyChangedCallback));

        private static void PropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var control = d as UsageStatusTextBlock;
            // Cleared first so each new value replaces the previous text instead of adding to it.
            control._textBlock.Inlines.Clear();
            control._textBlock.Inlines.AddRange(control.MakeInlines((UsagePercentage)e.NewValue));
        }

        /// <summary>
        /// 남은 용량이 입력하신 값보다 작으면 용량이 남았다고 글이 빨개지는데 그 값의 기준
        /// </summary>
        public static readonly DependencyProperty WarningPercentProperty =
            DependencyProperty.Register(
            name: "WarningPercent",
            propertyType: typeof(float),
            ownerType: typeof(UsageStatusTextBlock));

        public static readonly DependencyProperty MaxProperty =
            DependencyProperty.Register(
            name: "Max",
            propertyType: typeof(long),
            ownerType: typeof(UsageStatusTextBlock));
    }
    #endregion
}
