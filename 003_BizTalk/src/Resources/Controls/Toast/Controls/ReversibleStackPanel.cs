/*
 * A StackPanel with a ReverseOrder dependency property that is false unless set.
 */
using System.Windows;
using System.Windows.Controls;

namespace BizTalk.Resources.Controls.Toast.Controls
{
    public class ReversibleStackPanel : StackPanel
    {
        public static readonly DependencyProperty ReverseOrderProperty = DependencyProperty.Register("ReverseOrder", typeof(bool), typeof(ReversibleStackPanel), new PropertyMetadata(false));
    }
}
