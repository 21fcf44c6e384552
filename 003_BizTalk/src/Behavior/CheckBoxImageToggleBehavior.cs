using System.Windows.Controls;
using System.Windows;
using GalaSoft.MvvmLight.Command;

namespace BizTalk.Behavior
{
    public class CheckBoxImageToggleBehavior : DependencyObject
    {
        /// <summary>
        /// "true" state image data
        /// </summary>
        public static readonly DependencyProperty _isCheckedOnDataProperty;

        /// <summary>
        /// "false" state image data
        /// </summary>
        public static readonly DependencyProperty _isCheckedOffDataProperty;
    }
}
