using System.Windows;
using System.Windows.Controls;
using Microsoft.Xaml.Behaviors;

namespace BizTalk.Behavior
{
    /// <summary>
    /// Static class; the property is set on elements, never on an instance.
    /// </summary>
    public static class BringIntoViewBehavior
    {
        /// <summary>
        /// 선택될 때 자동적으로 스크롤 보이게한다.
        /// </summary>
        public static readonly DependencyProperty IsBroughtIntoViewWhenSelectedProperty;
    }
}
